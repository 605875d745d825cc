namespace InfraStructureCmdRsp
{
	public enum BS_MEMTYPE : byte
	{
		MEM_RAM = 0,
		MEM_FWUPGRADE_BSE3 = 1,
		MEM_FWUPGRADE_UTRX_0 = 2
	}

	/// <summary>
	/// TRX_MEM_RAM is 0, the default that TRXCommands.FillMem(int, int, byte) sends.
	/// </summary>
	public enum TRX_MEM_TYPE : byte
	{
		TRX_MEM_RAM = 0,
		TRX_MEM_RAM24 = 1,
		TRX_MEM_FWUPGRADE = 2,
		BEA_MEM_FWUPGRADE = 3
	}

	/// <summary>
	/// Transceiver parameter ids. The statistics run from STAT1 = 20 to STAT12B = 33 in the order
	/// frmTrxGetStats reads them.
	/// </summary>
	public enum TRX_PARAM_ID : byte
	{
		TRXPAR_ADDR = 1,
		TRXPAR_TYPE = 2,
		TRXPAR_STATUS = 3,
		TRXPAR_HWSTATUS = 4,
		TRXPAR_HWID = 5,
		TRXPAR_SWID = 6,
		TRXPAR_LEDS = 7,
		TRXPAR_RXTXCTL = 8,
		TRXPAR_TESTMODE = 9,
		TRXPAR_TRSHMULT = 10,
		TRXPAR_DELAY = 11,
		TRXPAR_LEDCHAIN = 12,
		TRXPAR_THRESH = 13,
		TRXPAR_IQOFFSET = 14,
		TRXPAR_PROT = 15,
		TRXPAR_CMD = 16,
		TRXPAR_DEBUG = 17,
		TRXPAR_PWRMIN = 18,
		TRXPAR_TIME = 19,
		TRXPAR_STAT1 = 20,
		TRXPAR_STAT2 = 21,
		TRXPAR_STAT3 = 22,
		TRXPAR_STAT4 = 23,
		TRXPAR_STAT5 = 24,
		TRXPAR_STAT6 = 25,
		TRXPAR_STAT7A = 26,
		TRXPAR_STAT7B = 27,
		TRXPAR_STAT8 = 28,
		TRXPAR_STAT9 = 29,
		TRXPAR_STAT10 = 30,
		TRXPAR_STAT11 = 31,
		TRXPAR_STAT12A = 32,
		TRXPAR_STAT12B = 33,
		TRXPAR_HWID_REAL = 34,
		TRXPAR_DDSVAL = 35,
		TRXPAR_PWMVAL = 36,
		TRXPAR_DCOFFSET = 37,
		TRXPAR_HALFWAYTORAIL = 38,
		TRXPAR_AVERAGENOISE = 39,
		TRXPAR_NDT = 40,
		TRXPAR_IRDUTYVAL = 41,
		TRXPAR_PLDVERSION = 42,
		TRXPAR_CORRECTIONTABLEON = 43,
		TRXPAR_DISPLAY = 44,
		TRXPAR_RXDATA = 45,
		TRXPAR_NDLEV = 46,
		TRXPAR_IRRXCOEFF = 47,
		TRXPAR_HWREV = 48,
		TRXPAR_IQOFFSET50 = 49,
		TRXPAR_NOISE = 50,
		TRXPAR_SNRMULT = 51,
		TRXPAR_SIGNAL_INFO_CH1 = 52,
		TRXPAR_SIGNAL_INFO_CH2 = 53,
		// frmMain sets these two through a raw TX command with the ids 89 and 92.
		TRXPAR_C3MODE = 89,
		TRXPAR_OLDDMMODE = 92
	}

	/// <summary>
	/// Values of TRXPAR_CMD.
	/// </summary>
	public enum TRXPARCMD_CMD : byte
	{
		TRXPARCMD_CALIBRATE = 6,
		TRXPARCMD_RESET = 7,
		TRXPARCMD_STATDUMP = 12
	}

	/// <summary>
	/// Base-station parameter ids.
	/// </summary>
	public enum BS_PARAMIDENUM : byte
	{
		TD_PAROPERSTATE = 1,
		TD_PARHWID = 2,
		TD_PARSWID = 3,
		TD_PARBSTYPE = 4,
		TD_PARHOSTNAME = 5,
		TD_PARSERVERADDRESS = 6,
		TD_PARIPSETTINGS = 7,
		TD_PARPPMPROT = 8,
		TD_PARPPMPROTBSE32 = 9,
		TD_PARTRXDRESET = 10,
		TD_PARHIGHSPEEDFEL = 11,
		TD_PARAPSETTINGS = 12
	}

	/// <summary>
	/// Base-station hardware tests: HWTEST_n is test n.
	/// </summary>
	public enum BS_TESTCOMMANDS : byte
	{
		HWTEST_1 = 1,
		HWTEST_3 = 3,
		HWTEST_5 = 5,
		HWTEST_16 = 16,
		HWTEST_18 = 18
	}

	/// <summary>
	/// The protocol an IR frame is sent with. TD_TRIRPL's tag is the protocol plus a SEND_MODE
	/// offset, so the protocols lie 4 apart.
	/// </summary>
	public enum PROTOCOL_SEND_MODE : byte
	{
		PP4 = 0,
		PP16 = 4,
		MCMI = 8
	}

	/// <summary>
	/// What TD_TRIRPL does with its payload, added to the PROTOCOL_SEND_MODE.
	/// </summary>
	public enum SEND_MODE : byte
	{
		SEND_DATA = 0,
		SEND_WAKEUP_START = 1,
		SEND_WAKEUP_STOP = 2
	}

	/// <summary>
	/// Base-station exception codes, in the order InfraStructureCommandException lists them.
	/// </summary>
	public enum Return_Exception : byte
	{
		RETURN_OK,
		RETURN_BSBADCMD,
		RETURN_BSBADPAR,
		RETURN_BSBADLEN,
		RETURN_BSBUFFOVF,
		RETURN_BSBADMODE,
		RETURN_BSBADADDR,
		RETURN_NORESP,
		RETURN_BADRESP,
		RETURN_ADDRCOLTA,
		RETURN_BSBADPARLEN,
		RETURN_BSINVBITS,
		RETURN_I2CNOTAVAIL,
		RETURN_I2C_ALTERAPROGFAIL,
		RETURN_I2C_ILLEGALSTATE,
		RETURN_I2C_COMMERR,
		RETURN_DATASTORE_MEMERR,
		RETURN_STATE_CONTINUOUS_SEND,
		RETURN_BSBUFFRXOVF,
		RETURN_BS_MAXTRXNROVF,
		RETURN_BS_RIMERROR,
		RETURN_BADPARAM,
		RETURN_RXMASK_TOO_BIG
	}
}

namespace Protocol
{
	/// <summary>
	/// First data byte of some transceiver answers.
	/// </summary>
	public enum Response_Codes : byte
	{
		RESPONSE_DUMPIRDATA = 35
	}
}
