/*
 * Builds the base-station memory write command from a memory type, a 16-bit start address and a
 * fixed 129-byte buffer filled through the ByteData indexer. Only the first NofBytesToWrite bytes
 * of the buffer go into the frame, so the count has to match the bytes the caller wrote.
 */
using InfraStructureCmdRsp;
using System;

namespace InfraStructureCmdRsp
{
	class BSWrMem : BSCommand
	{
		private long mlStartAddress;
		private long mlNofBytesToWrite;
		private byte[] mbByteData;
		private BS_MEMTYPE meMemType;

		public long StartAddress {
			get { return mlStartAddress; }
			set { mlStartAddress = value; }
		}
		/// <summary>
		/// IndexerName makes this indexer appear as ByteData to other .NET languages; valid indexes
		/// are 0 to 128.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ByteData")]
		public byte this[long Index] {
			set { mbByteData[(int)Index] = value; }
			get { return mbByteData[(int)Index]; }
		}
		public long NofBytesToWrite {
			get { return mlNofBytesToWrite; }
			set { mlNofBytesToWrite = value; }
		}
		public BS_MEMTYPE MemType {
			get { return meMemType; }
			set { meMemType = value; }
		}


		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_WRMEM; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				oFrame.Command = (byte)this.Command;

				oFrame.AddDataByte(((byte)(meMemType)));
				// The start address is sent as 16 bits, high byte first.
				oFrame.AddDataByte((byte)((mlStartAddress & 0xff00) / 256));
				oFrame.AddDataByte((byte)(mlStartAddress & 0xff));

				// A count of 0 appends no data bytes; a count above 129 runs past the buffer and
				// throws.
				for (int i = 0; i <= (int)(mlNofBytesToWrite - 1); i++) {
					oFrame.AddDataByte(mbByteData[i]);
				}

				return oFrame;
			}
		}

		public BSWrMem()
		{
			mbByteData = new byte[129];
		}
	}
}
