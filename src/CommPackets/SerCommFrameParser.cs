namespace CommPackets
{
	/// <summary>
	/// Parses SerCommFrames byte by byte: 0x02, 0x01 (or '@' for a log message), length, data,
	/// checksum. ParseByte returns false on a byte that cannot start or continue a frame and on a
	/// checksum error; the caller then resets the parser.
	/// </summary>
	public class SerCommFrameParser : FrameParser
	{
		private SerCommFrame moFrame;
		private int miIndex;
		private ParseStatus meStatus;

		public SerCommFrameParser()
		{
			ResetParser();
		}

		public override bool ParseByte(byte b)
		{
			if (miIndex == 0 && b != 0x02 || miIndex == 1 && b != 0x01 && b != '@')
				return false;
			moFrame[miIndex] = b;
			miIndex += 1;
			if (miIndex < SerCommFrame.DATA_INDEX + 1 || miIndex <= SerCommFrame.DATA_INDEX + moFrame[SerCommFrame.LEN_INDEX])
			{
				meStatus = ParseStatus.ParseInProgress;
				return true;
			}
			if (!moFrame.VerifyChecksum())
			{
				meStatus = ParseStatus.ParseFail;
				return false;
			}
			meStatus = ParseStatus.ParseSuccess;
			return true;
		}

		public override void ResetParser()
		{
			moFrame = new SerCommFrame();
			miIndex = 0;
			meStatus = ParseStatus.ParseInProgress;
		}

		public override ParseStatus ParseResult
		{
			get { return meStatus; }
		}

		public override CommFrame ParsedFrame
		{
			get { return meStatus == ParseStatus.ParseSuccess ? moFrame : null; }
		}
	}
}
