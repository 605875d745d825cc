/*
 * Holds one set of transceiver PPM protocol values as plain bytes, with a nested PlParValueTRX for
 * the remaining parameters, and offers two views of them. AsString renders every field, including
 * those of plPar, as labelled text, while AsByteBuffer packs the same fields in the same order
 * into a fixed 24-byte array.
 */
using Microsoft.VisualBasic;
namespace InfraStructureComponent
{
	public struct PpmProtValueTRX
	{
		public byte protId;

		public byte downLink;

		public byte upLink;

		public byte downPeriod00;

		public byte downPeriod01;

		public byte downPeriod10;

		public byte downPeriod11;

		public byte downNofPulses;

		public byte ppmDuty;

		public byte res10;

		public byte res11;

		public byte res12;

		public byte res13;

		public byte res14;

		/// <summary>
		/// Its ten byte fields fill the last ten slots of AsByteBuffer, after the fourteen fields
		/// declared above.
		/// </summary>
		public PlParValueTRX plPar;

		public string AsString
		{
			get
			{
				// Conversion.Str puts a leading space before non-negative numbers, so a protId of
				// 5 appears as "protID: 5".
				return "" + "protID:" + Conversion.Str(protId) + " downLink:" + Conversion.Str(downLink) + " upLink:" + Conversion.Str(upLink) + " downPeriod00:" + Conversion.Str(downPeriod00) + " downPeriod01:" + Conversion.Str(downPeriod01) + " downPeriod10:" + Conversion.Str(downPeriod10) + " downPeriod11:" + Conversion.Str(downPeriod11) + " downNofPulses:" + Conversion.Str(downNofPulses) + " ppmDuty:" + Conversion.Str(ppmDuty) + " res10:" + Conversion.Str(res10) + " res11:" + Conversion.Str(res11) + " res12:" + Conversion.Str(res12) + " res13:" + Conversion.Str(res13) + " res14:" + Conversion.Str(res14) + " plPar.tx2Ack:" + Conversion.Str(plPar.tx2Ack) + " plPar.ackTime:" + Conversion.Str(plPar.ackTime) + " plPar.maxSep:" + Conversion.Str(plPar.maxSep) + " plPar.tx2RimWin:" + Conversion.Str(plPar.tx2RimWin) + " plPar.tx2tx:" + Conversion.Str(plPar.tx2tx) + " plPar.ndTime:" + Conversion.Str(plPar.ndTime) + " plPar.scTx2Tx:" + Conversion.Str(plPar.scTx2Tx) + " plPar.filterDelay:" + Conversion.Str(plPar.filterDelay) + " plPar.filterTx2RimWin:" + Conversion.Str(plPar.filterTx2RimWin) + " plPar.res24:" + Conversion.Str(plPar.res24);
			}
		}

		public byte[] AsByteBuffer
		{
			get
			{
				// Byte positions follow field declaration order: index 0 is protId, 13 is res14,
				// and 14 to 23 hold plPar from tx2Ack to res24, so adding or reordering a field
				// shifts every later position.
				return new byte[24]
				{
					protId,
					downLink,
					upLink,
					downPeriod00,
					downPeriod01,
					downPeriod10,
					downPeriod11,
					downNofPulses,
					ppmDuty,
					res10,
					res11,
					res12,
					res13,
					res14,
					plPar.tx2Ack,
					plPar.ackTime,
					plPar.maxSep,
					plPar.tx2RimWin,
					plPar.tx2tx,
					plPar.ndTime,
					plPar.scTx2Tx,
					plPar.filterDelay,
					plPar.filterTx2RimWin,
					plPar.res24
				};
			}
		}
	}
}
