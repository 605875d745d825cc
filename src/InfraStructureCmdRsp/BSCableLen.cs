namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Asks the base station to measure the cable length to a transceiver.
	/// </summary>
	class BSCableLen : BSCommand
	{
		public byte TrxAddress { get; set; }

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_CABLELEN; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();
				oFrame.Command = (byte)this.Command;
				oFrame.AddDataByte(TrxAddress);
				return oFrame;
			}
		}
	}
}
