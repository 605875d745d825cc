/*
 * Builds a transceiver go request whose data is a 16-bit start address, high byte first, followed
 * by the checksum.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Starts the transceiver program at a 16-bit address (high byte first).
	/// </summary>
	public class TRXGo : TRXCommand
	{
		public int ExecutionAddress { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_GO; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				// Only the low 16 bits are sent: 0x1234 gives 12 34, and bits above 0xFFFF are
				// masked away.
				oFrame.AddDataByte((byte)((ExecutionAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte)(ExecutionAddress & 0xff));
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
