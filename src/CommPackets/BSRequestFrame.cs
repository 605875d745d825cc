/*
 * Builds base-station requests in the frame buffer: command, ID and length bytes in the header,
 * with data appended from REQ_DATA_INDEX.
 */
using System;

namespace CommPackets
{
	/// <summary>
	/// A request to the base station, laid out as described at BSFrame.
	/// </summary>
	public class BSRequestFrame : BSFrame
	{
		public byte Command
		{
			get { return this[CMD_INDEX]; }
			set { this[CMD_INDEX] = value; }
		}

		public int Length
		{
			get { return this[LEN_INDEX]; }
		}

		public override byte FrameID
		{
			get { return this[ID_INDEX]; }
			set { this[ID_INDEX] = value; }
		}

		public void AddDataByte(byte value)
		{
			// The slot comes from the current Length, so the write must come before the increment:
			// with Length 0 the byte lands at REQ_DATA_INDEX.
			this[REQ_DATA_INDEX + Length] = value;
			this[LEN_INDEX] = (byte)(Length + 1);
		}

		public override byte[] AsByteBuffer()
		{
			return HeaderAndData(REQ_DATA_INDEX);
		}

		public static BSRequestFrame ParseFromByteArray(ref byte[] data)
		{
			return Parse<BSRequestFrame>(data, REQ_DATA_INDEX);
		}
	}
}
