/*
 * TRX memory fill command whose frame carries a memory type, a start address and an end address,
 * each address as 16 bits with the high byte first, then one fill byte and a checksum.
 */
using InfraStructureCmdRsp;
using CommPackets;
using System;

namespace InfraStructureCmdRsp
{
	class TRXFillMem : TRXCommand
	{
		private Int32 miStartAddress;
		private Int32 miEndAddress;
		private TRX_MEM_TYPE meMemType;
		private byte mbFillByte;

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_FILLMEM; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				//---------------------------
				oFrame.Command = (byte)this.Command;
				// The broadcast flag comes from the inherited Broadcast property.
				oFrame.Broadcast = Broadcast;

				oFrame.AddDataByte((byte)(meMemType));
				// Addresses are cut to 16 bits, high byte first: a range from 0x0100 to 0x01FF is
				// sent as 01 00 01 FF.
				oFrame.AddDataByte((byte)((miStartAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte)(miStartAddress & 0xff));
				oFrame.AddDataByte((byte)((miEndAddress >> 8) & 0xff));
				oFrame.AddDataByte((byte)(miEndAddress & 0xff));
				// The fill byte follows the addresses and comes before the checksum.
				oFrame.AddDataByte(mbFillByte);
				oFrame.AddChecksum();

				return oFrame;
			}
		}

		/// <summary>
		/// When not set, this holds the enum's zero value, as with the FillMem overload that takes
		/// no memory type.
		/// </summary>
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

		public byte FillData {
			get { return mbFillByte; }
			set { mbFillByte = value; }
		}
	}
}
