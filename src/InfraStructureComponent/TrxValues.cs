namespace InfraStructureComponent
{
	/// <summary>I and Q offsets, each a signed 16-bit value on the wire.</summary>
	public struct IQValue
	{
		public int I;
		public int Q;
	}

	public struct PwrMinValue
	{
		public int pwrMin;
		public int pwrDelay;
	}

	public struct DdsValue
	{
		public byte val1;
		public byte val2;
		public byte val3;
		public byte val4;
	}

	public struct PwmValue
	{
		public byte val1;
		public byte val2;
	}

	/// <summary>Eight coefficient bytes, K the most significant.</summary>
	public struct CoeffValue
	{
		public byte K;
		public byte L;
		public byte M;
		public byte N;
		public byte O;
		public byte P;
		public byte Q;
		public byte R;
	}

	public struct RxDataValue
	{
		public int u16PreRxIntgr;
		public int u16FeedBackRxIntgr;
	}

	public struct NdLevValue
	{
		public int noiseConstant;
		public int largestNoise;
		public int preFbRxLevAverage;
	}
}
