/*
 * Declares the TRX debug command code; its request frame getter returns null.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class TRXDebug : TRXCommand
	{
		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_DEBUG; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get { return null; }
		}
	}
}
