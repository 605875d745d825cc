/*
 * Builds a transceiver test request whose data is ParameterData as given, followed by the checksum
 * over the command and the data.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// A transceiver test command, e.g. {37, on/off} toggles the test LED.
	/// </summary>
	public class TRXTest : TRXCommand
	{
		public byte[] ParameterData { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_TEST; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				// When ParameterData is null, the frame holds only the checksum byte after the
				// command.
				if (ParameterData != null) {
					foreach (byte b in ParameterData)
						oFrame.AddDataByte(b);
				}
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
