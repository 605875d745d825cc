using System;

namespace CommPackets
{
	/// <summary>
	/// A response from the base station, laid out as described at BSFrame. The indexer and
	/// DataBytes give the data bytes only.
	/// </summary>
	public class BSResponseFrame : BSFrame
	{
		public byte Response
		{
			get { return base[CMD_INDEX]; }
			set { base[CMD_INDEX] = value; }
		}

		public byte ResponseID
		{
			get { return base[ID_INDEX]; }
		}

		public byte Exception
		{
			get { return base[EXC_INDEX]; }
			set { base[EXC_INDEX] = value; }
		}

		public int Length
		{
			get { return base[LEN_INDEX]; }
		}

		public override byte FrameID
		{
			get { return base[ID_INDEX]; }
			set { base[ID_INDEX] = value; }
		}

		public new byte this[int i]
		{
			get
			{
				if (i < 0 || i >= Length)
					throw new IndexOutOfRangeException();
				return base[RSP_DATA_INDEX + i];
			}
		}

		/// <summary>
		/// A copy of the data bytes; null when there are none.
		/// </summary>
		public byte[] DataBytes
		{
			get
			{
				if (Length == 0)
					return null;
				var data = new byte[Length];
				Array.Copy(FrameBuffer, RSP_DATA_INDEX, data, 0, Length);
				return data;
			}
			set
			{
				int length = value == null ? 0 : value.Length;
				if (length > 0)
					Array.Copy(value, 0, FrameBuffer, RSP_DATA_INDEX, length);
				base[LEN_INDEX] = (byte)length;
			}
		}

		public override byte[] AsByteBuffer()
		{
			return HeaderAndData(RSP_DATA_INDEX);
		}

		public static BSResponseFrame ParseFromByteArray(ref byte[] data)
		{
			return Parse<BSResponseFrame>(data, RSP_DATA_INDEX);
		}
	}
}
