using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Reads the second hardware ID: the answer is 34, then the HWID2 blocks.
	/// </summary>
	public class TRXHwId2 : TRXCommand
	{
		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_HWID2; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
