/*
 * TRX checksum calculation command that sends a memory type, a start address and an end address,
 * each address as 16 bits with the high byte first, followed by a checksum.
 */
using InfraStructureCmdRsp;
using CommPackets;
using System;

namespace InfraStructureCmdRsp
{
	class TRXCalcSum : TRXCommand
	{
		private Int32 miStartAddress;
		private Int32 miEndAddress;
		private TRX_MEM_TYPE meMemType;

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_CALCSUM; }
		}
		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte) Command;
				// The frame's broadcast flag comes from the inherited Broadcast property.
				oFrame.Broadcast = Broadcast;

				oFrame.AddDataByte((byte) meMemType);
				// Only the low 16 bits are sent: a start address of 0x1A2B goes out as 0x1A then
				// 0x2B.
				oFrame.AddDataByte((byte) ((miStartAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte) (miStartAddress & 0xff));
				oFrame.AddDataByte((byte) ((miEndAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte) (miEndAddress & 0xff));
				oFrame.AddChecksum();
				return oFrame;

			}
		}

		public TRX_MEM_TYPE MemType {
			get { return meMemType; }
			set { meMemType = value; }
		}

		public int StartAddress {
			get { return miStartAddress; }
			set { miStartAddress = value; }
		}

		public int EndAddress {
			get { return miEndAddress; }
			set { miEndAddress = value; }
		}

		public TRXCalcSum()
		{
		}
	}
}
