namespace CommPackets
{
	/// <summary>
	/// Base for the frames carried inside a SerCommFrame, whose AsByteBuffer output becomes its
	/// data section.
	/// Request:  [Command, n, ID, data 0..n-1]
	/// Response: [Response, n, ID, Exception, data 0..n-1]
	/// n counts the data bytes only; ID at offset 2 is absolute byte 5 of the SerCommFrame, where
	/// SerCommFrame.FrameID reads it.
	/// </summary>
	public abstract class BSFrame : CommFrame
	{
		protected const int CMD_INDEX = 0;
		protected const int LEN_INDEX = 1;
		protected const int ID_INDEX = 2;
		protected const int EXC_INDEX = 3;
		protected const int REQ_DATA_INDEX = 3;
		protected const int RSP_DATA_INDEX = 4;

		protected BSFrame()
		{
		}

		/// <summary>The header and the n data bytes that follow it.</summary>
		protected byte[] HeaderAndData(int dataIndex)
		{
			var buffer = new byte[dataIndex + this[LEN_INDEX]];
			System.Array.Copy(FrameBuffer, buffer, buffer.Length);
			return buffer;
		}

		/// <summary>
		/// Bytes after the data (the transport checksum that SerCommFrame passes along) are
		/// ignored.
		/// </summary>
		protected static T Parse<T>(byte[] data, int dataIndex) where T : BSFrame, new()
		{
			if (data.Length < dataIndex || data.Length < dataIndex + data[LEN_INDEX])
				throw new System.ArgumentException("Frame too short");
			var frame = new T();
			System.Array.Copy(data, frame.FrameBuffer, dataIndex + data[LEN_INDEX]);
			return frame;
		}
	}
}
