/*
 * Plain counter structs with no behaviour, each field an int. The ack counters come in two
 * families, one with En suffixes and one with Dis, and the two mirror each other field for field.
 */
namespace InfraStructureComponent
{
	/// <summary>Transceiver statistics counters, as TrxParameters decodes them.</summary>
	public struct Stat1Value
	{
		public int noOfAcks;
		public int noOfIrFrames;
		public int noOfFelFrames;
		public int noOfUnansweredFelFrames;
		public int noOfRestarts;
	}

	public struct Stat2Value
	{
		public int noOfRxCalibrations;
		public int noOfSkippedAcks;
		public int noOfStatisticsWrites;
		public int noOfWeakAcks;
	}

	public struct Stat3Value
	{
		/// <summary>
		/// Levels 0 to 15 are spread four to a struct from Stat3Value to Stat6Value, so level n is
		/// in Stat(3 + n / 4)Value; level 9, for example, is in Stat5Value.
		/// </summary>
		public int nofRxAcksLvl0En;
		public int nofRxAcksLvl1En;
		public int nofRxAcksLvl2En;
		public int nofRxAcksLvl3En;
	}

	public struct Stat4Value
	{
		public int nofRxAcksLvl4En;
		public int nofRxAcksLvl5En;
		public int nofRxAcksLvl6En;
		public int nofRxAcksLvl7En;
	}

	public struct Stat5Value
	{
		public int nofRxAcksLvl8En;
		public int nofRxAcksLvl9En;
		public int nofRxAcksLvl10En;
		public int nofRxAcksLvl11En;
	}

	public struct Stat6Value
	{
		public int nofRxAcksLvl12En;
		public int nofRxAcksLvl13En;
		public int nofRxAcksLvl14En;
		public int nofRxAcksLvl15En;
	}

	public struct Stat7aValue
	{
		/// <summary>
		/// Reject codes 0 to 4 are split three and two across Stat7aValue and Stat7bValue.
		/// </summary>
		public int nofRejAcksCode0En;
		public int nofRejAcksCode1En;
		public int nofRejAcksCode2En;
	}

	public struct Stat7bValue
	{
		public int nofRejAcksCode3En;
		public int nofRejAcksCode4En;
	}

	public struct Stat8Value
	{
		/// <summary>
		/// The Dis counters use the same level layout, with level n in Stat(8 + n / 4)Value, so
		/// level 15 is in Stat11Value.
		/// </summary>
		public int nofRxAcksLvl0Dis;
		public int nofRxAcksLvl1Dis;
		public int nofRxAcksLvl2Dis;
		public int nofRxAcksLvl3Dis;
	}

	public struct Stat9Value
	{
		public int nofRxAcksLvl4Dis;
		public int nofRxAcksLvl5Dis;
		public int nofRxAcksLvl6Dis;
		public int nofRxAcksLvl7Dis;
	}

	public struct Stat10Value
	{
		public int nofRxAcksLvl8Dis;
		public int nofRxAcksLvl9Dis;
		public int nofRxAcksLvl10Dis;
		public int nofRxAcksLvl11Dis;
	}

	public struct Stat11Value
	{
		public int nofRxAcksLvl12Dis;
		public int nofRxAcksLvl13Dis;
		public int nofRxAcksLvl14Dis;
		public int nofRxAcksLvl15Dis;
	}

	public struct Stat12aValue
	{
		/// <summary>
		/// The Dis counterpart of Stat7aValue, holding codes 0 to 2, with codes 3 and 4 in
		/// Stat12bValue.
		/// </summary>
		public int nofRejAcksCode0Dis;
		public int nofRejAcksCode1Dis;
		public int nofRejAcksCode2Dis;
	}

	public struct Stat12bValue
	{
		public int nofRejAcksCode3Dis;
		public int nofRejAcksCode4Dis;
	}
}
