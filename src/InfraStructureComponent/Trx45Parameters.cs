/*
 * Exposes transceiver settings as typed properties, each making a call to the device through
 * MyTransceiver.Commmands from the base class. Getters ask GetParam for the raw bytes of one
 * TRX_PARAM_ID and decode them, and setters encode a value into a byte array and pass it to
 * SetParam. Nothing is cached here, so every property access issues a new call. Multi-byte
 * integers travel big-endian, first byte most significant, and some properties share one parameter
 * ID.
 */
using InfraStructureCmdRsp;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace InfraStructureComponent
{
	internal class Trx45Parameters : TrxParameters
	{
		public DdsValue DdsVal
		{
			get
			{
				byte[] param = null;
				// GetParam fills param by reference; the reads below expect at least four bytes
				// back, in val1 to val4 order.
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_DDSVAL, ref param);
				DdsValue result;
				result.val1 = param[0];
				result.val2 = param[1];
				result.val3 = param[2];
				result.val4 = param[3];
				return result;
			}
			set
			{
				byte[] param = new byte[4]
				{
					value.val1,
					value.val2,
					value.val3,
					value.val4
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_DDSVAL, param);
			}
		}

		public PwmValue PwmVal
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_PWMVAL, ref param);
				PwmValue result;
				result.val1 = param[0];
				result.val2 = param[1];
				return result;
			}
			set
			{
				byte[] param = new byte[2]
				{
					value.val1,
					value.val2
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_PWMVAL, param);
			}
		}

		public int GoodCountLevel
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_DEBUG, ref param);
				// Two bytes combine big-endian: {0x01, 0x2C} gives 256 + 44 = 300, so results lie
				// between 0 and 65535.
				return checked((param[0] << 8) + param[1]);
			}
			set
			{
				byte[] param = new byte[2]
				{
					checked((byte)(value >> 8 & 0xFF)),
					checked((byte)(value & 0xFF))
				};
				// GoodCountLevel and Sensitivity both use TRXPAR_DEBUG, so setting one changes
				// what the other reads.
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_DEBUG, param);
			}
		}

		public byte IrDutyVal
		{
			get
			{
				// Single-byte parameters go through the base class helpers instead of building an
				// array here.
				return GetByteProperty(TRX_PARAM_ID.TRXPAR_IRDUTYVAL);
			}
			set
			{
				SetByteProperty(TRX_PARAM_ID.TRXPAR_IRDUTYVAL, value);
			}
		}

		public byte PldVersion
		{
			get
			{
				return GetByteProperty(TRX_PARAM_ID.TRXPAR_PLDVERSION);
			}
		}

		public int DcOffset
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_DCOFFSET, ref param);
				return checked((param[0] << 8) + param[1]);
			}
			set
			{
				byte[] param = new byte[2]
				{
					checked((byte)(value >> 8 & 0xFF)),
					checked((byte)(value & 0xFF))
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_DCOFFSET, param);
			}
		}

		public RxDataValue RxData
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_RXDATA, ref param);
				RxDataValue result = default(RxDataValue);
				// Bytes 0-1 and 2-3 form two big-endian 16-bit values.
				result.u16PreRxIntgr = param[0] << 8;
				result.u16PreRxIntgr = checked(result.u16PreRxIntgr + param[1]);
				result.u16FeedBackRxIntgr = param[2] << 8;
				result.u16FeedBackRxIntgr = checked(result.u16FeedBackRxIntgr + param[3]);
				return result;
			}
		}

		public NdLevValue NdLev
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_NDLEV, ref param);
				NdLevValue result = default(NdLevValue);
				// Six bytes decode as three big-endian 16-bit values in the order noiseConstant,
				// largestNoise, preFbRxLevAverage; the setter below writes them in the same
				// layout.
				result.noiseConstant = param[0] << 8;
				result.noiseConstant = checked(result.noiseConstant + param[1]);
				result.largestNoise = param[2] << 8;
				result.largestNoise = checked(result.largestNoise + param[3]);
				result.preFbRxLevAverage = param[4] << 8;
				result.preFbRxLevAverage = checked(result.preFbRxLevAverage + param[5]);
				return result;
			}
			set
			{
				byte[] param = new byte[6]
				{
					checked((byte)(value.noiseConstant >> 8 & 0xFF)),
					checked((byte)(value.noiseConstant & 0xFF)),
					checked((byte)(value.largestNoise >> 8 & 0xFF)),
					checked((byte)(value.largestNoise & 0xFF)),
					checked((byte)(value.preFbRxLevAverage >> 8 & 0xFF)),
					checked((byte)(value.preFbRxLevAverage & 0xFF))
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_NDLEV, param);
			}
		}

		public CoeffValue Coeff
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_IRRXCOEFF, ref param);
				CoeffValue result;
				// Coeff, CoeffAsString and CoeffAsU64 are three views of the same eight-byte
				// TRXPAR_IRRXCOEFF parameter; here byte 0 maps to K through byte 7 to R.
				result.K = param[0];
				result.L = param[1];
				result.M = param[2];
				result.N = param[3];
				result.O = param[4];
				result.P = param[5];
				result.Q = param[6];
				result.R = param[7];
				return result;
			}
			set
			{
				byte[] param = new byte[8]
				{
					value.K,
					value.L,
					value.M,
					value.N,
					value.O,
					value.P,
					value.Q,
					value.R
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_IRRXCOEFF, param);
			}
		}

		public string CoeffAsString
		{
			get
			{
				byte[] byteArray = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_IRRXCOEFF, ref byteArray);
				return InfraStructureUtility.Utility.ToHexString(ref byteArray);
			}
		}

		public ulong CoeffAsU64
		{
			get
			{
				byte[] generalValue = null;
				ulong coeff = 0uL;
				checked
				{
					base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_IRRXCOEFF, ref generalValue);
					InfraStructureUtility.Utility.ToHexString(ref generalValue);
					int i = 0;
					do
					{
						// Byte 0 is shifted furthest, by 56 bits, so the first byte received
						// becomes the most significant: bytes 01 00 00 00 00 00 00 02 give
						// 0x0100000000000002. The shifted bytes never overlap, so the checked sum
						// cannot overflow.
						coeff += (ulong)generalValue[i] << (7 - i) * 8;
						i++;
					}
					while (i <= 7);
					return coeff;
				}
			}
			set
			{
				byte[] param = new byte[8];
				checked
				{
					int i = 0;
					do
					{
						// Mirrors the getter: index 0 receives bits 56 to 63 and index 7 the
						// lowest byte, matching the layout CoeffAsU64 decodes.
						ulong shifted = value >> (7 - i) * 8;
						param[i] = (byte)(shifted & 0xFF);
						i++;
					}
					while (i <= 7);
					base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_IRRXCOEFF, param);
				}
			}
		}

		public byte CorrectionTableOn
		{
			get
			{
				return GetByteProperty(TRX_PARAM_ID.TRXPAR_CORRECTIONTABLEON);
			}
		}

		public int HalfWayToRail
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_HALFWAYTORAIL, ref param);
				return checked((param[0] << 8) + param[1]);
			}
		}

		public int Sensitivity
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_DEBUG, ref param);
				return checked((param[0] << 8) + param[1]);
			}
			set
			{
				byte[] param = new byte[2]
				{
					checked((byte)(value >> 8 & 0xFF)),
					checked((byte)(value & 0xFF))
				};
				base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_DEBUG, param);
			}
		}

		public int AverageNoise
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_AVERAGENOISE, ref param);
				return checked((param[0] << 8) + param[1]);
			}
		}

		public int NoiseDetectThreshold
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_NDT, ref param);
				return checked((param[0] << 8) + param[1]);
			}
		}

		public string HwRevision
		{
			get
			{
				byte[] param = null;
				base.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_HWREV, ref param);
				return InfraStructureUtility.Utility.ByteArrayToString(param, true);
			}
			set
			{
				byte[] param = new byte[16];
				// Strings.Len returns 0 for Nothing, so a null value sends sixteen zero bytes.
				int length = Strings.Len(value);
				int i = 1;
				checked
				{
					while (i <= length)
					{
						// Strings.Mid is 1-based, hence i starts at 1 and writes param[i - 1]; the
						// text must fit the 16-byte buffer, and a character code above 255 fails
						// the checked byte cast.
						param[i - 1] = (byte)Strings.Asc(Strings.Mid(value, i, 1));
						i++;
					}
					// Positions after the text up to the sixteenth byte are set to 0, so the
					// device receives exactly 16 bytes.
					if (Strings.Len(value) < 16)
					{
						int padIndex = Strings.Len(value) + 1;
						while (padIndex <= 16)
						{
							param[padIndex - 1] = 0;
							padIndex++;
						}
					}
					base.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_HWREV, param);
				}
			}
		}

		public byte Display
		{
			get
			{
				return GetByteProperty(TRX_PARAM_ID.TRXPAR_DISPLAY);
			}
			set
			{
				SetByteProperty(TRX_PARAM_ID.TRXPAR_DISPLAY, value);
			}
		}

		public Trx45Parameters()
		{
		}
	}
}
