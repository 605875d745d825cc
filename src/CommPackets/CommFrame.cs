namespace CommPackets
{
	/// <summary>
	/// Base of all frames: a live byte buffer, big enough for the largest transport frame (3 header
	/// bytes, 255 data bytes, 1 checksum byte), that the indexer reads and writes.
	/// </summary>
	public abstract class CommFrame
	{
		public const int MAX_FRAME_SIZE = 259;
		private byte[] mbFrameBuffer = new byte[MAX_FRAME_SIZE];

		public byte this[int i]
		{
			get { return mbFrameBuffer[i]; }
			set { mbFrameBuffer[i] = value; }
		}

		public byte[] FrameBuffer
		{
			get { return mbFrameBuffer; }
			set { mbFrameBuffer = value; }
		}

		public abstract byte[] AsByteBuffer();

		public abstract byte FrameID { get; set; }
	}
}
