/*
 * Abstract byte-fed parser; ResetParser restarts it, and ParseResult and ParsedFrame report the
 * outcome.
 */
using System;

namespace CommPackets
{
	public abstract class FrameParser
	{
		public abstract bool ParseByte(Byte b);
		public abstract void ResetParser();
		public abstract ParseStatus ParseResult { get; }
		public abstract CommFrame ParsedFrame { get; }
	}
}
