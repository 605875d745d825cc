using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Reads transceiver memory: [memory type, 24-bit address (high byte first), count,
	/// checksum]. The answer holds exactly count bytes.
	/// </summary>
	public class TRXReadMem : TRXCommand
	{
		public TRX_MEM_TYPE MemType { get; set; }
		public int StartAddress { get; set; }
		public byte NofBytesToRead { get; set; }

		/// <summary>The low 24 bits of address, high byte first: 0x7AF000 gives 7A F0 00.</summary>
		internal static void AddAddress24(CommPackets.TRXRequestFrame oFrame, int address)
		{
			oFrame.AddDataByte((byte)((address >> 16) & 0xff));
			oFrame.AddDataByte((byte)((address >> 8) & 0xff));
			oFrame.AddDataByte((byte)(address & 0xff));
		}

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_READMEM; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte((byte)MemType);
				AddAddress24(oFrame, StartAddress);
				oFrame.AddDataByte(NofBytesToRead);
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
