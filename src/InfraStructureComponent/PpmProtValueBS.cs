/*
 * Holds one set of base-station protocol bytes and exposes them in two ways. AsString renders
 * every field, plPar's included, as name and value text for tracing, and AsByteBuffer packs them
 * into a 24-byte array. The byte order follows the field declaration order, with plPar's nine
 * values placed inline between res6 and resF.
 */
using CommPackets;
using Microsoft.VisualBasic;
namespace InfraStructureComponent
{
	public struct PpmProtValueBS
	{
		public byte protId;

		public byte downLink;

		public byte upLink;

		public byte downPeriod00;

		public byte downPeriod01;

		public byte downPeriod10;

		public byte downPeriod11;

		public byte downNofPulses;

		public byte res1;

		public byte res2;

		public byte res3;

		public byte res4;

		public byte res5;

		public byte res6;

		public PlParValueBS plPar;

		public byte resF;

		public string AsString
		{
			get
			{
				// Conversion.Str puts a leading space before each non-negative value, so a protId
				// of 3 prints as "protID: 3".
				return string.Concat(new string[]{"", "protID:", Conversion.Str(this.protId), " downLink:", Conversion.Str(this.downLink), " upLink:", Conversion.Str(this.upLink), " downPeriod00:", Conversion.Str(this.downPeriod00), " downPeriod01:", Conversion.Str(this.downPeriod01), " downPeriod10:", Conversion.Str(this.downPeriod10), " downPeriod11:", Conversion.Str(this.downPeriod11), " downNofPulses:", Conversion.Str(this.downNofPulses), " res1:", Conversion.Str(this.res1), " res2:", Conversion.Str(this.res2), " res3:", Conversion.Str(this.res3), " res4:", Conversion.Str(this.res4), " res5:", Conversion.Str(this.res5), " res6:", Conversion.Str(this.res6), " plPar.tx2Ack:", Conversion.Str(this.plPar.tx2Ack), " plPar.ackTime:", Conversion.Str(this.plPar.ackTime), " plPar.maxSep:", Conversion.Str(this.plPar.maxSep), " plPar.tx2RimWin:", Conversion.Str(this.plPar.tx2RimWin), " plPar.tx2tx:", Conversion.Str(this.plPar.tx2tx), " plPar.ndTime:", Conversion.Str(this.plPar.ndTime), " plPar.scTx2Tx:", Conversion.Str(this.plPar.scTx2Tx), " plPar.filterDelay:", Conversion.Str(this.plPar.filterDelay), " plPar.filterTx2RimWin:", Conversion.Str(this.plPar.filterTx2RimWin), " resF:", Conversion.Str(this.resF)});
			}
		}

		public byte[] AsByteBuffer
		{
			get
			{
				// Offsets: 0 protId, 7 downNofPulses, 8 to 13 res1 to res6, 14 to 22 plPar, 23
				// resF; reordering entries here shifts every later offset.
				return new byte[]
				{
					this.protId,
					this.downLink,
					this.upLink,
					this.downPeriod00,
					this.downPeriod01,
					this.downPeriod10,
					this.downPeriod11,
					this.downNofPulses,
					this.res1,
					this.res2,
					this.res3,
					this.res4,
					this.res5,
					this.res6,
					this.plPar.tx2Ack,
					this.plPar.ackTime,
					this.plPar.maxSep,
					this.plPar.tx2RimWin,
					this.plPar.tx2tx,
					this.plPar.ndTime,
					this.plPar.scTx2Tx,
					this.plPar.filterDelay,
					this.plPar.filterTx2RimWin,
					this.resF
				};
			}
		}
	}
}
