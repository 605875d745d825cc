/*
 * Builds the base-station set-parameter command from the parameter id byte followed by the stored
 * data bytes, if any. DataBytes clones arrays on the way in and on the way out, so later edits to
 * a caller's array do not change the frame.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class BSSetPar : BSCommand
	{
		private BS_PARAMIDENUM mlParamId;
		private byte[] mbParamBytes;


		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_SETPAR; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();

				oFrame.Command = (byte)this.Command;
				oFrame.AddDataByte((byte)mlParamId);

				if ((mbParamBytes != null)) {
					// UBound returns the last index rather than the length, so the inclusive loop
					// covers every byte; an empty array gives -1 and adds nothing.
					int nCount = Microsoft.VisualBasic.Information.UBound(mbParamBytes, 1);
					for (int i = 0; i <= nCount; i++) {
						oFrame.AddDataByte(mbParamBytes[i]);
					}
				}
				return oFrame;
			}
		}

		public BS_PARAMIDENUM ParamId {
			get { return mlParamId; }
			set { mlParamId = value; }
		}

		public byte[] DataBytes {
			get {
				if ((mbParamBytes != null)) {
					return (byte[])mbParamBytes.Clone();
				} else {
					return null;
				}
			}
			set {
				if ((value != null)) {
					mbParamBytes = (byte[])value.Clone();
				} else {
					mbParamBytes = null;
				}
			}
		}

		public BSSetPar()
		{
		}
	}
}
