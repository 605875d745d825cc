using System.Linq;

namespace InfraStructureComponent
{
	/// <summary>
	/// The BSE32 protocol block: the PP4 record followed by the PP16 record, 48 bytes.
	/// </summary>
	public struct PpmProtValueBSE32
	{
		public PpmProtValueBS pp4;

		public PpmProtValueBS pp16;

		public string AsString
		{
			get
			{
				return "PP4: " + this.pp4.AsString + " PP16: " + this.pp16.AsString;
			}
		}

		public byte[] AsByteBuffer
		{
			get
			{
				return this.pp4.AsByteBuffer.Concat(this.pp16.AsByteBuffer).ToArray();
			}
		}
	}
}
