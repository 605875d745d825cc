/*
 * Builds a transceiver RAM-test request: the start address and then the end address, each as two
 * bytes with the high byte first, followed by the checksum over the command and the four address
 * bytes.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Tests transceiver RAM between two 16-bit addresses (each high byte first).
	/// </summary>
	public class TRXRamTest : TRXCommand
	{
		public int StartAddress { get; set; }
		public int EndAddress { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_RAMTEST; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				// A range of 0x8000 to 0x8FFF goes out as 80 00 8F FF, and the masks drop any bits
				// above 16.
				oFrame.AddDataByte((byte)((StartAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte)(StartAddress & 0xff));
				oFrame.AddDataByte((byte)((EndAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte)(EndAddress & 0xff));
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
