global using PpmPlProtDefTRX = InfraStructureComponent.PlParValueTRX;

namespace InfraStructureComponent
{
	/// <summary>
	/// The protocol-layer part of PpmProtValueBS, nine bytes in field order.
	/// </summary>
	public struct PlParValueBS
	{
		public byte tx2Ack;
		public byte ackTime;
		public byte maxSep;
		public byte tx2RimWin;
		public byte tx2tx;
		public byte ndTime;
		public byte scTx2Tx;
		public byte filterDelay;
		public byte filterTx2RimWin;
	}

	/// <summary>
	/// The protocol-layer part of PpmProtValueTRX, ten bytes in field order; also named
	/// PpmPlProtDefTRX.
	/// </summary>
	public struct PlParValueTRX
	{
		public byte tx2Ack;
		public byte ackTime;
		public byte maxSep;
		public byte tx2RimWin;
		public byte tx2tx;
		public byte ndTime;
		public byte scTx2Tx;
		public byte filterDelay;
		public byte filterTx2RimWin;
		public byte res24;
	}
}
