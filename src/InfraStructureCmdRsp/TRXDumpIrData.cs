using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Reads one block of recorded IR data: the answer is RESPONSE_DUMPIRDATA, then 16
	/// big-endian words.
	/// </summary>
	public class TRXDumpIrData : TRXCommand
	{
		public byte BlockNumber { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_DUMPIRDATA; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte(BlockNumber);
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
