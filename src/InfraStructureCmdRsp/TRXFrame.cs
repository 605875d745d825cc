/*
 * TRX frame command whose request frame holds only the command code and is always marked
 * broadcast, whatever the inherited Broadcast property says.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class TRXFrame : TRXCommand
	{
		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_FRAME; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte) Command;
				// No data bytes and no checksum are added after this flag.
				oFrame.Broadcast = true;
				return oFrame;
			}
		}
	}
}
