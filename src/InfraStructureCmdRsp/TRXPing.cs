using CommPackets;

namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Asks the transceiver with this hardware ID to answer.
	/// </summary>
	public class TRXPing : TRXCommand
	{
		public string HwID { get; set; } = "";

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_PING; }
		}

		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();
				oFrame.Command = (byte)Command;
				oFrame.Broadcast = Broadcast;
				// The hardware ID goes out as 32 bytes, zero-padded, as in TRXAssign.
				for (int i = 0; i <= 31; i++)
					oFrame.AddDataByte(i < HwID.Length ? (byte)HwID[i] : (byte)0);
				oFrame.AddChecksum();
				return oFrame;
			}
		}
	}
}
