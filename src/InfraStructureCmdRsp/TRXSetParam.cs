/*
 * Builds a transceiver set-parameter request: the parameter id, then its data bytes in order, then
 * the checksum.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Writes a transceiver parameter: [id, data..., checksum].
	/// </summary>
	public class TRXSetParam : TRXCommand
	{
		public TRX_PARAM_ID ParameterID { get; set; }
		public byte[] ParameterData { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_SETPARAM; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte((byte)ParameterID);
				// When ParameterData is null, only the id and the checksum are sent, the same as
				// with an empty array.
				if (ParameterData != null) {
					foreach (byte b in ParameterData)
						oFrame.AddDataByte(b);
				}
				// The checksum is added after the data so that it covers it.
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
