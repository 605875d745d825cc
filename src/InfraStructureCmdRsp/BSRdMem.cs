/*
 * Builds the base-station memory read request from a memory type, a 16-bit start address sent high
 * byte first, and a one-byte count of bytes to read.
 */
using InfraStructureCmdRsp;

namespace InfraStructureCmdRsp
{
	class BSRdMem : BSCommand
	{
		private long mlStartAddress;
		private long mlNofBytesToRead;
		private BS_MEMTYPE meMemType;

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_RDMEM; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				oFrame.Command = (byte)this.Command;
				//-------------------------------
				oFrame.AddDataByte(((byte)(meMemType)));
				oFrame.AddDataByte((byte)((mlStartAddress & 0xff00) / 256));
				oFrame.AddDataByte((byte)(mlStartAddress & 0xff));
				// The cast keeps only the low byte of the count, so 256 is sent as 0 and 300 as
				// 44.
				oFrame.AddDataByte((byte)mlNofBytesToRead);

				return oFrame;
			}
		}


		public long StartAddress {
			get { return mlStartAddress; }
			set { mlStartAddress = value; }
		}


		public long NofBytesToRead {
			get { return mlNofBytesToRead; }
			set { mlNofBytesToRead = value; }
		}


		public BS_MEMTYPE MemType {
			get { return meMemType; }
			set { meMemType = value; }
		}

		public BSRdMem()
		{
		}
	}
}
