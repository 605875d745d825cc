namespace InfraStructureComponent
{
	/// <summary>
	/// Base-station types as the station reports them. The older, RAM-booted types are below 4,
	/// the newer, flash-based types 4 and up; UNKNOWN is below both.
	/// </summary>
	public enum eBSTYPE
	{
		UNKNOWN = -1,
		BS = 0,
		MBS = 1,
		UBS = 2,
		NTRX = 3,
		BSE3 = 4,
		BSE32 = 5,
		BSE32L = 6,
		BSE32_KERNEL414 = 7,
		UTRX = 8,
		CALLISTO = 9
	}

	public enum eBSGENERATION
	{
		IS2 = 2,
		IS3 = 3
	}

	public enum OPERSTATE_ENUM
	{
		OPER_BOOTSTATE = 4,
		OPER_APPLSTATE = 5,
		OPER_LOOPBACKSTATE = 6
	}
}
