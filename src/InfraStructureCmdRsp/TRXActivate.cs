/*
 * TRX activate command; its frame holds the command code, the broadcast flag, one port number byte
 * and a checksum.
 */
using InfraStructureCmdRsp;
using CommPackets;

namespace InfraStructureCmdRsp
{
	class TRXActivate : TRXCommand
	{
		private byte mbPortNumber;

		public override CommPackets.TRX_COMMANDS Command {
			get { return CommPackets.TRX_COMMANDS.TRXCMD_ACTIVATE; }
		}
		public override CommPackets.TRXRequestFrame AsTRXRequestFrame {
			get {
				CommPackets.TRXRequestFrame oFrame = new CommPackets.TRXRequestFrame();

				oFrame.Command = (byte) Command;
				oFrame.Broadcast = Broadcast;
				oFrame.AddDataByte(mbPortNumber);
				// The checksum is added after the last data byte, so any new data byte must be
				// added before this call.
				oFrame.AddChecksum();

				return oFrame;
			}
		}

		public byte PortNumber {
			get { return mbPortNumber; }
			set { mbPortNumber = value; }
		}

		public TRXActivate()
		{
		}
	}
}
