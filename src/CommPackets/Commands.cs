namespace CommPackets
{
	/// <summary>
	/// Base-station command codes. 32-34 are the BSE32 firmware commands (FwUpgrade.eBSE32Cmd).
	/// </summary>
	public enum BS_COMMANDS : byte
	{
		TD_DLPLD = 1,
		TD_GETPAR = 2,
		TD_SETPAR = 3,
		TD_GETTRXPAR = 4,
		TD_SETTRXPAR = 5,
		TD_RDMEM = 6,
		TD_WRMEM = 7,
		TD_FILLMEM = 8,
		TD_RAMTST = 9,
		TD_CALCCHK = 10,
		TD_GO = 11,
		TD_HWTEST = 12,
		TD_IRTXMASK = 13,
		TD_IRRXMASK = 14,
		TD_TRIRPL = 15,
		TD_TRXLOCCMD = 16,
		TD_TRXLOCCMD2 = 17,
		TD_CABLELEN = 18
	}

	/// <summary>
	/// Transceiver command codes, carried in TD_TRXLOCCMD and TD_TRXLOCCMD2.
	/// </summary>
	public enum TRX_COMMANDS : byte
	{
		TRXCMD_GETPARAM = 1,
		TRXCMD_SETPARAM = 2,
		TRXCMD_READMEM = 3,
		TRXCMD_WRITEMEM = 4,
		TRXCMD_FILLMEM = 5,
		TRXCMD_CALCSUM = 6,
		TRXCMD_RAMTEST = 7,
		TRXCMD_GO = 8,
		TRXCMD_ACTIVATE = 9,
		TRXCMD_ASSIGN = 10,
		TRXCMD_PING = 11,
		TRXCMD_HWID2 = 12,
		TRXCMD_DUMPIRDATA = 13,
		TRXCMD_TEST = 14,
		TRXCMD_FRAME = 15,
		TRXCMD_DEBUG = 16,
		TRXCMD_FILTFRAME = 17
	}

	/// <summary>
	/// Older names: a local command is a TD_TRXLOCCMD, its TX command a TRX set-parameter.
	/// </summary>
	public enum COMMANDS : byte
	{
		LOCAL_COMMAND = BS_COMMANDS.TD_TRXLOCCMD
	}

	public enum LOCAL_COMMANDS : byte
	{
		TX_CMD = TRX_COMMANDS.TRXCMD_SETPARAM
	}
}
