/*
 * Wraps a TRX command so the base station forwards it. The frame carries the TRX address, then the
 * inner command code, then each byte of the inner TRX frame.
 */
using InfraStructureCmdRsp;

namespace InfraStructureCmdRsp
{
	class BSTrxLocCmd : BSCommand
	{
		private TRXCommand moTRXCmd;



		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_TRXLOCCMD; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				//----------------------------
				oFrame.Command = (byte)this.Command;

				// The address is read from the wrapped command, so LocalTRXCommand must be set
				// before the frame is built.
				oFrame.AddDataByte(this.LocalTRXCommand.Address);

				CommPackets.TRXRequestFrame oTRXFrame = moTRXCmd.AsTRXRequestFrame;

				oFrame.AddDataByte(oTRXFrame.Command);

				// The inner frame's bytes are copied by index from 0 to Length - 1.
				for (int i = 0; i <= oTRXFrame.Length - 1; i++) {
					oFrame.AddDataByte(oTRXFrame[i]);
				}

				return oFrame;
			}
		}


		/// <summary>
		/// Has no field of its own; it reads and writes the wrapped command's Address.
		/// </summary>
		public byte TRXAddress {
			get {
				return this.LocalTRXCommand.Address;
			}
			set {
				this.LocalTRXCommand.Address = value;
			}
		}


		public TRXCommand LocalTRXCommand {
			get { return moTRXCmd; }
			set { moTRXCmd = value; }
		}
	}
}
