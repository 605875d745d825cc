/*
 * Builds the base-station command that transmits an IR payload: a tag/mode byte, a 16-bit bit
 * count sent high byte first, then the payload bytes. Setting PlData also sets FrameBits to eight
 * per byte, so FrameBits must be set after PlData to send a count that is not a whole number of
 * bytes.
 */
using InfraStructureCmdRsp;
using CommPackets;
using System;

namespace InfraStructureCmdRsp
{
	class BSTrIrPl : BSCommand
	{
		private byte mbTagId;
		private Int32 miFrameBits;
		private byte[] mbPlData;

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_TRIRPL; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				oFrame.Command = (byte)this.Command;

				oFrame.AddDataByte(mbTagId);
				// A 3-byte payload gives 24 bits, sent as 0x00 then 0x18; counts above 65535 lose
				// their upper bits.
				oFrame.AddDataByte((byte) (miFrameBits >> 8));
				oFrame.AddDataByte((byte) (miFrameBits & 0xff));

				if ((mbPlData != null)) {
					int nCount = mbPlData.Length - 1;

					for (int i = 0; i <= nCount; i++) {
						oFrame.AddDataByte(mbPlData[i]);
					}
				}
				return oFrame;
			}
		}

		/// <summary>
		/// Exposed as a SEND_MODE value, but stored and sent as a single byte.
		/// </summary>
		public SEND_MODE TagId {
			get { return (SEND_MODE)mbTagId; }
			set { mbTagId = (byte)value; }
		}

		public long FrameBits {
			get { return miFrameBits; }
			set { miFrameBits = (Int32)value; }
		}

		public byte[] PlData {
			get {
				if ((mbPlData != null)) {
					return (byte[])mbPlData.Clone();
				} else {
					return null;
				}
			}
			set {
				if ((value != null)) {
					mbPlData = (byte[])value.Clone();
					FrameBits = mbPlData.Length * 8;
				} else {
					mbPlData = null;
					FrameBits = 0;
				}
			}
		}

		public BSTrIrPl()
		{
		}
	}
}
