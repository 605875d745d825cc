namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Asks the base station for the checksum of its memory between a start and an end address.
	/// </summary>
	class BSCalcChk : BSRamTst
	{
		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_CALCCHK; }
		}
	}
}
