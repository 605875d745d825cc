/*
 * Builds a transceiver write-memory request from the memory type, a 24-bit start address laid out
 * by TRXReadMem.AddAddress24, the data bytes and a closing checksum.
 */
using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Writes transceiver memory: [memory type, 24-bit address (high byte first), data...,
	/// checksum].
	/// </summary>
	public class TRXWriteMem : TRXCommand
	{
		public TRX_MEM_TYPE MemType { get; set; }
		public int StartAddress { get; set; }
		public byte[] ByteData { get; set; }

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_WRITEMEM; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte((byte)MemType);
				// Only the low 24 bits go out, high byte first, so 0x7AF000 gives 7A F0 00 and
				// 0x1000000 becomes 00 00 00.
				TRXReadMem.AddAddress24(oFrame, StartAddress);
				foreach (byte b in ByteData)
					oFrame.AddDataByte(b);
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
