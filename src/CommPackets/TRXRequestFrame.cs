using System.Collections.Generic;

namespace CommPackets
{
	/// <summary>
	/// A transceiver command: the command byte and its data bytes. The base station carries it
	/// as [address, Command, data...]; broadcasting shows as address 255.
	/// </summary>
	public class TRXRequestFrame
	{
		private readonly List<byte> moData = new List<byte>();

		public byte Command { get; set; }

		public bool Broadcast { get; set; }

		public int Length
		{
			get { return moData.Count; }
		}

		public byte this[int i]
		{
			get { return moData[i]; }
		}

		public void AddDataByte(byte value)
		{
			moData.Add(value);
		}

		/// <summary>
		/// Appends the 8-bit sum of the command and the data bytes so far.
		/// </summary>
		public void AddChecksum()
		{
			byte[] bytes = moData.ToArray();
			moData.Add(unchecked((byte)(Command + InfraStructureUtility.Utility.CalculateChecksum(ref bytes, bytes.Length))));
		}
	}
}
