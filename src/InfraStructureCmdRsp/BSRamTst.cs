/*
 * Builds the base-station RAM test command, which sends a start address and an end address, each
 * as a 16-bit value with the high byte first.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class BSRamTst : BSCommand
	{
		private long mlStartAddress;
		private long mlEndAddress;

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_RAMTST; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				//--------------------
				oFrame.Command = (byte)this.Command;

				// Only the low 16 bits of each address are sent: 0x1234 goes out as 0x12 then
				// 0x34, and bits above bit 15 are dropped.
				oFrame.AddDataByte((byte)((mlStartAddress & 0xff00) / 256));
				oFrame.AddDataByte((byte)(mlStartAddress & 0xff));
				oFrame.AddDataByte((byte)((mlEndAddress & 0xff00) / 256));
				oFrame.AddDataByte((byte)(mlEndAddress & 0xff));

				return oFrame;
			}
		}


		public long StartAddress {
			get { return mlStartAddress; }
			set { mlStartAddress = value; }
		}


		public long EndAddress {
			get { return mlEndAddress; }
			set { mlEndAddress = value; }
		}

		public BSRamTst()
		{
		}
	}
}
