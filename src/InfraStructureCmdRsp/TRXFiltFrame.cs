/*
 * Declares the TRX filter-frame command code; its request frame getter returns null.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class TRXFiltFrame : TRXCommand
	{
		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_FILTFRAME; }
		}
		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get { return null; }
		}
	}
}
