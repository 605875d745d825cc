/*
 * Builds a transceiver get-parameter request whose data is the parameter id, followed by the
 * checksum over the command and the id.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Reads a transceiver parameter: [id, checksum].
	/// </summary>
	public class TRXGetParam : TRXCommand
	{
		public TRX_PARAM_ID ParamID { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_GETPARAM; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte((byte)ParamID);
				// The checksum must be added last, because AddChecksum sums only the bytes already
				// in the frame.
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
