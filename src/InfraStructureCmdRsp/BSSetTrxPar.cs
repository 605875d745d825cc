/*
 * Builds the base-station command that sets a parameter on one TRX. The frame holds the TRX
 * address, the parameter id and then the parameter data bytes. ParamData clones arrays in both
 * directions, so the command keeps its own copy.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class BSSetTrxPar : BSCommand
	{
		private TRX_PARAM_ID mlTrxParamId;
		private byte mbTrxAddress;
		private byte[] mbParamData;

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_SETTRXPAR; }
		}

		public override BSRequestFrame AsBSRequestFrame {
			get {
				BSRequestFrame oFrame = new BSRequestFrame();
				//------------------------------
				oFrame.Command = (byte)this.Command;

				oFrame.AddDataByte(mbTrxAddress);
				oFrame.AddDataByte((byte)mlTrxParamId);

				// ParamData must be assigned before the frame is built; a null array throws
				// NullReferenceException here.
				for (int i = 0; i <= mbParamData.Length - 1; i++) {
					oFrame.AddDataByte(mbParamData[i]);
				}

				return oFrame;
			}
		}

		public TRX_PARAM_ID TrxParamId {
			get { return mlTrxParamId; }
			set { mlTrxParamId = value; }
		}

		public byte[] ParamData {
			get { return (byte[])mbParamData.Clone(); }
			// Clone is called on the value, so assigning null throws.
			set { mbParamData = (byte[])value.Clone(); }
		}

		public byte TrxAddress {
			get { return mbTrxAddress; }
			set { mbTrxAddress = value; }
		}

		public BSSetTrxPar()
		{
		}
	}
}
