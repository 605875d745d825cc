/*
 * Forwards a TRX command through a named base-station port. The frame carries the TRX address, the
 * port number, the inner command code and then each byte of the inner TRX frame.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class BSTrxLocCmd2 : BSCommand
	{
		private byte mbTRXAddress;
		private byte mbBSPortNumber;
		private TRXCommand moTRXCmd;

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_TRXLOCCMD2; }
		}

		public override BSRequestFrame AsBSRequestFrame {
			get {
				BSRequestFrame oFrame = new BSRequestFrame();
				//------------------------------

				oFrame.Command = (byte)this.Command;

				// Unlike BSTrxLocCmd, the TRX address here is a separate field; it is not read
				// from the wrapped command's Address.
				oFrame.AddDataByte(mbTRXAddress);
				oFrame.AddDataByte(mbBSPortNumber);

				// LocalTRXCommand must be set before the frame is built.
				CommPackets.TRXRequestFrame oTRXFrame = moTRXCmd.AsTRXRequestFrame;

				oFrame.AddDataByte(oTRXFrame.Command);

				for (int i = 0; i <= oTRXFrame.Length - 1; i++) {
					oFrame.AddDataByte(oTRXFrame[i]);
				}

				return oFrame;
			}
		}


		public byte TRXAddress {
			get { return mbTRXAddress; }
			set { mbTRXAddress = value; }
		}


		public byte BSPortNumber {
			get { return mbBSPortNumber; }
			set { mbBSPortNumber = value; }
		}


		public TRXCommand LocalTRXCommand {
			get { return moTRXCmd; }
			set { moTRXCmd = value; }
		}
	}
}
