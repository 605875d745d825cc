/*
 * TRX assign command that sends a cable index, a port number and a 32-byte hardware id, then a
 * checksum. The id can be set byte by byte through the indexer or as a string through HwID.
 */
using Microsoft.VisualBasic;

namespace InfraStructureCmdRsp
{
	class TRXAssign : TRXCommand
	{
		private byte mbCableIndex;
		private byte mbPortNumber;
		private byte[] mbHwID;

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_ASSIGN; }
		}
		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();

				oFrame.Command = (byte) Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte(mbCableIndex);
				oFrame.AddDataByte(mbPortNumber);

				// All 32 id bytes are sent, including any padding.
				for (int i = 0; i <= 31; i++) {
					oFrame.AddDataByte(mbHwID[i]);
				}
				oFrame.AddChecksum();
				return oFrame;
			}
		}

		public byte CableIndex {
			get { return mbCableIndex; }
			set { mbCableIndex = value; }
		}

		public byte PortNumber {
			get { return mbPortNumber; }
			set { mbPortNumber = value; }
		}

		/// <summary>
		/// Valid indexes are 0 to 31; other values throw.
		/// </summary>
		public byte this[int index] {
			get { return mbHwID[index]; }
			set { mbHwID[index] = value; }
		}

		public string HwID {
			get {
				string sRc = "";

				for (int i = 0; i <= 31; i++) {
					// Zero bytes read back as spaces, so an id that was never set reads as 32
					// spaces.
					if ((mbHwID[i] == 0)) {
						sRc = sRc + " ";
					} else {
						sRc = sRc + Strings.Chr(mbHwID[i]).ToString();
					}
				}

				return sRc;
			}
			set {
				string sValue = value;
				// Shorter strings are padded with spaces to 32 characters, and characters past the
				// 32nd are ignored. Asc gives each character's code, cast to one byte, so 'A' is
				// stored as 65.
				sValue = sValue.PadRight(32);

				for (int i = 0; i <= 31; i++) {
					mbHwID[i] = (byte)(Strings.Asc(sValue.Substring(i, 1)));
				}
			}
		}

		public TRXAssign()
		{
			mbHwID = new byte[32];
		}
	}
}
