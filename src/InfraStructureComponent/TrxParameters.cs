/*
 * Gives typed read and write access to a transceiver's parameters. Each property names one
 * TRX_PARAM_ID and passes it to GetParam or SetParam on the Commmands object of the transceiver
 * held in MyTransceiver. Each property also converts between .NET values and the byte arrays those
 * calls carry, with multi-byte numbers kept big-endian (high byte first). Nothing is cached: each
 * getter makes a new GetParam call and each setter a new SetParam call. MyTransceiver must be
 * assigned before any instance member is used. The TypeStr indexer combines two reads, the
 * hardware ID string and the Type byte, to produce a readable model name.
 */
namespace InfraStructureComponent
{
    using System;
    using InfraStructureCmdRsp;
    using InfraStructureUtility;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;

    public class TrxParameters
    {
        /// <summary>
        /// Source of every parameter read and write; it stays null until MyTransceiver is set, and
        /// every instance property dereferences it.
        /// </summary>
        private Transceiver moTransceiver;

        /// <summary>
        /// The constructor sets nothing, so an instance is unusable until internal code assigns
        /// MyTransceiver.
        /// </summary>
        public TrxParameters()
        {
        }

        internal Transceiver MyTransceiver
        {
            get
            {
                return this.moTransceiver;
            }
            set
            {
                this.moTransceiver = value;
            }
        }

        /// <summary>
        /// Wraps a single byte in a one-element array, the form SetParam takes for every one-byte
        /// parameter in this class.
        /// </summary>
        protected void SetByteProperty(TRX_PARAM_ID id, byte value)
        {
            byte[] data = new byte[] { value };
            this.MyTransceiver.Commmands.SetParam(id, data);
        }

        /// <summary>
        /// Returns only the first byte of the reply and ignores any further bytes; if GetParam
        /// leaves source null or empty, the indexing throws.
        /// </summary>
        protected byte GetByteProperty(TRX_PARAM_ID id)
        {
            byte[] source = null;
            this.MyTransceiver.Commmands.GetParam(id, ref source);
            return source[0];
        }

        /// <summary>
        /// Write-only: there is no getter, and the enum value is sent to the device as one byte.
        /// </summary>
        public TRXPARCMD_CMD Cmd
        {
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_CMD, (byte) value);
            }
        }

        /// <summary>
        /// Address, Leds, Type, RxTxCtl, TestMode, TrshMult, Delay, LedChain, HwStatus, Status and
        /// ParamDebug all use the one-byte helpers above, each with its own parameter ID.
        /// </summary>
        public byte Address
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_ADDR);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_ADDR, value);
            }
        }

        public byte Leds
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_LEDS);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_LEDS, value);
            }
        }

        public byte Type
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_TYPE);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_TYPE, value);
            }
        }

        /// <summary>
        /// IndexerName makes this indexer appear as a parameterized property called TypeStr to
        /// other .NET languages; the optional argument lets it be called with no hardware ID.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("TypeStr")]
        public string this[string hwid = null]
        {
            get
            {
                // A caller-supplied ID avoids a device read; with null or an empty string, HwID is
                // read, which costs one or two GetParam calls.
                string str = string.IsNullOrEmpty(hwid) ? this.HwID : hwid;

                // Only strings of 17 characters or more are matched on their embedded code. VB Mid
                // is one-based, so Mid(str, 13, 4) takes zero-based positions 12 to 15. For
                // example, an ID with "5034" there returns "TRX40 HR". A long string with no
                // matching code falls through to the Type lookup below.
                if (str.Length >= 0x11)
                {
                    switch (Strings.Mid(str, 13, 4))
                    {
                        case "5011":
                            return "TRX30";

                        case "5012":
                            return "TRX30 HR";

                        case "5032":
                            return "TRX40";

                        case "5034":
                            return "TRX40 HR";

                        case "5037":
                            return "TRX30B";

                        case "5038":
                            return "TRX30B HR";

                        case "5039":
                            return "TRX40 WC";

                        case "5041":
                            return "TRX40SE";

                        case "5042":
                            return "TRX40SE WC";

                        case "5043":
                            return "TRX40SE HR";

                        case "5051":
                            return "TRX40XE";

                        case "5052":
                            return "TRX40XE WC";

                        case "5053":
                            return "TRX40XE HR";

                        case "5060":
                            return "TRX50";

                        case "5061":
                            return "TRX50 HR";

                        case "5062":
                            return "TRX50 WC";
                    }
                }
                else if (str.StartsWith("TRX50_NO_HWID"))
                {
                    // This prefix test is reached only for strings shorter than 17 characters,
                    // because longer strings always take the branch above.
                    return "TRX50";
                }
                // Fallback that reads the Type byte from the device and maps it to a name;
                // unlisted values give "Unknown". This table has no WC names, so those names come
                // only from the hardware-ID codes.
                string typeName;
                switch (this.Type)
                {
                    case 3:
                        typeName = "TRX30";
                        break;

                    case 4:
                        typeName = "TRX30 HR";
                        break;

                    case 8:
                        typeName = "TRX40";
                        break;

                    case 9:
                        typeName = "TRX40 HR";
                        break;

                    case 12:
                        typeName = "TRX30B";
                        break;

                    case 13:
                        typeName = "TRX30B HR";
                        break;

                    case 14:
                        typeName = "TRX40SE";
                        break;

                    case 15:
                        typeName = "TRX40SE HR";
                        break;

                    case 0x10:
                        typeName = "TRX40XE";
                        break;

                    case 0x11:
                        typeName = "TRX40XE HR";
                        break;

                    case 0x12:
                        typeName = "TRX50";
                        break;

                    case 0x13:
                        typeName = "TRX50 HR";
                        break;

                    default:
                        typeName = "Unknown";
                        break;
                }
                return typeName;
            }
        }

        public byte RxTxCtl
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_RXTXCTL);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_RXTXCTL, value);
            }
        }

        public byte TestMode
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_TESTMODE);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_TESTMODE, value);
            }
        }

        /// <summary>
        /// A two-byte big-endian value: the getter assembles it and the setter splits it the same
        /// way.
        /// </summary>
        public int Thresh
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_THRESH, ref source);
                // Example: a reply of {0x01, 0x2C} gives 256 + 44 = 300; the result is always
                // between 0 and 65535.
                return checked((source[0] << 8) + source[1]);
            }
            set
            {
                // Masking keeps only the low 16 bits, so larger or negative values are cut down
                // rather than rejected; 300 becomes {0x01, 0x2C}.
                byte[] data = new byte[] { checked((byte) ((value >> 8) & 0xff)), checked((byte) (value & 0xff)) };
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_THRESH, data);
            }
        }

        public IQValue IqOffset
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_IQOFFSET, ref source);
                // Casting the shifted high byte to short sign-extends it. With {0xFF, 0xFE}, the
                // high byte gives -256, and adding the low byte 254 yields -2.
                IQValue result = new IQValue {
                    I = (short) (source[0] << 8)
                };
                result.I = checked(result.I + source[1]);
                result.Q = (short) (source[2] << 8);
                result.Q = checked(result.Q + source[3]);
                return result;
            }
            set
            {
                byte[] data = new byte[] { checked((byte) ((value.I >> 8) & 0xff)), checked((byte) (value.I & 0xff)), checked((byte) ((value.Q >> 8) & 0xff)), checked((byte) (value.Q & 0xff)) };
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_IQOFFSET, data);
            }
        }

        public byte TrshMult
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_TRSHMULT);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_TRSHMULT, value);
            }
        }

        /// <summary>
        /// Read-only. Decodes a 16-byte reply: three big-endian 32-bit counters in bytes 0-11, then
        /// two 16-bit counters in bytes 12-15.
        /// </summary>
        public Stat1Value Stat1
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT1, ref source);
                Stat1Value result = new Stat1Value();
                // Shifting by 24 puts the first byte into the int sign bit, so a first byte of
                // 0x80 or more gives a negative count. The following checked additions add only
                // non-negative amounts, so they don't overflow.
                result.noOfAcks = source[0] << 0x18;
                result.noOfAcks = checked(result.noOfAcks + (source[1] << 0x10));
                result.noOfAcks = checked(result.noOfAcks + (source[2] << 8));
                result.noOfAcks = checked(result.noOfAcks + source[3]);
                result.noOfIrFrames = source[4] << 0x18;
                result.noOfIrFrames = checked(result.noOfIrFrames + (source[5] << 0x10));
                result.noOfIrFrames = checked(result.noOfIrFrames + (source[6] << 8));
                result.noOfIrFrames = checked(result.noOfIrFrames + source[7]);
                result.noOfFelFrames = source[8] << 0x18;
                result.noOfFelFrames = checked(result.noOfFelFrames + (source[9] << 0x10));
                result.noOfFelFrames = checked(result.noOfFelFrames + (source[10] << 8));
                result.noOfFelFrames = checked(result.noOfFelFrames + source[11]);
                // The last two counters are only 16 bits wide, so they range from 0 to 65535.
                result.noOfUnansweredFelFrames = source[12] << 8;
                result.noOfUnansweredFelFrames = checked(result.noOfUnansweredFelFrames + source[13]);
                result.noOfRestarts = source[14] << 8;
                result.noOfRestarts = checked(result.noOfRestarts + source[15]);
                return result;
            }
        }

        /// <summary>
        /// Read-only. Decodes 12 bytes in this order: a 16-bit counter, a 32-bit counter, a 16-bit
        /// counter and a 32-bit counter, all big-endian.
        /// </summary>
        public Stat2Value Stat2
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT2, ref source);
                Stat2Value result = new Stat2Value();
                result.noOfRxCalibrations = source[0] << 8;
                result.noOfRxCalibrations = checked(result.noOfRxCalibrations + source[1]);
                result.noOfSkippedAcks = source[2] << 0x18;
                result.noOfSkippedAcks = checked(result.noOfSkippedAcks + (source[3] << 0x10));
                result.noOfSkippedAcks = checked(result.noOfSkippedAcks + (source[4] << 8));
                result.noOfSkippedAcks = checked(result.noOfSkippedAcks + source[5]);
                result.noOfStatisticsWrites = source[6] << 8;
                result.noOfStatisticsWrites = checked(result.noOfStatisticsWrites + source[7]);
                result.noOfWeakAcks = source[8] << 0x18;
                result.noOfWeakAcks = checked(result.noOfWeakAcks + (source[9] << 0x10));
                result.noOfWeakAcks = checked(result.noOfWeakAcks + (source[10] << 8));
                result.noOfWeakAcks = checked(result.noOfWeakAcks + source[11]);
                return result;
            }
        }

        /// <summary>
        /// Decodes nofValues big-endian 32-bit values from consecutive 4-byte groups; byteArray
        /// must hold at least 4 * nofValues bytes or the indexing throws, and nofValues 0 returns
        /// an empty array.
        /// </summary>
        private int[] ConvertToU32Array(byte[] byteArray, int nofValues)
        {
            int[] values = new int[nofValues];
            int lastIndex = checked(nofValues - 1);
            int index = 0;
            while (index <= lastIndex)
            {
                // The sum is built in double, so values up to 4294967295 are exact, but the
                // checked cast to int throws OverflowException above int.MaxValue; a first byte of
                // 0x80 or more therefore throws here, unlike Stat1. Example: {0, 0, 1, 2} gives 2
                // + 256 = 258.
                values[index] = checked((int)Math.Round(Conversions.ToDouble(byteArray[checked(3 + (index * 4))]) + (Conversions.ToDouble(byteArray[checked(2 + (index * 4))]) * 256.0) + (Conversions.ToDouble(byteArray[checked(1 + (index * 4))]) * 65536.0) + (Conversions.ToDouble(byteArray[checked(0 + (index * 4))]) * 16777216.0)));
                index = checked(index + 1);
            }
            return values;
        }

        /// <summary>
        /// Reads four 32-bit counters from 16 bytes. Stat4, Stat5, Stat6 and Stat8 through Stat11
        /// follow the same pattern, each with its own parameter ID and field names.
        /// </summary>
        public Stat3Value Stat3
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT3, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat3Value {
                    nofRxAcksLvl0En = values[0],
                    nofRxAcksLvl1En = values[1],
                    nofRxAcksLvl2En = values[2],
                    nofRxAcksLvl3En = values[3]
                };
            }
        }

        public Stat4Value Stat4
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT4, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat4Value {
                    nofRxAcksLvl4En = values[0],
                    nofRxAcksLvl5En = values[1],
                    nofRxAcksLvl6En = values[2],
                    nofRxAcksLvl7En = values[3]
                };
            }
        }

        public Stat5Value Stat5
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT5, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat5Value {
                    nofRxAcksLvl8En = values[0],
                    nofRxAcksLvl9En = values[1],
                    nofRxAcksLvl10En = values[2],
                    nofRxAcksLvl11En = values[3]
                };
            }
        }

        public Stat6Value Stat6
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT6, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat6Value {
                    nofRxAcksLvl12En = values[0],
                    nofRxAcksLvl13En = values[1],
                    nofRxAcksLvl14En = values[2],
                    nofRxAcksLvl15En = values[3]
                };
            }
        }

        /// <summary>
        /// Three counters, so the reply must hold at least 12 bytes.
        /// </summary>
        public Stat7aValue Stat7a
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT7A, ref source);
                int[] values = this.ConvertToU32Array(source, 3);
                return new Stat7aValue {
                    nofRejAcksCode0En = values[0],
                    nofRejAcksCode1En = values[1],
                    nofRejAcksCode2En = values[2]
                };
            }
        }

        /// <summary>
        /// Two counters, so the reply must hold at least 8 bytes.
        /// </summary>
        public Stat7bValue Stat7b
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT7B, ref source);
                int[] values = this.ConvertToU32Array(source, 2);
                return new Stat7bValue {
                    nofRejAcksCode3En = values[0],
                    nofRejAcksCode4En = values[1]
                };
            }
        }

        /// <summary>
        /// Same layout as Stat3, but for the Dis counters with levels 0 to 3.
        /// </summary>
        public Stat8Value Stat8
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT8, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat8Value {
                    nofRxAcksLvl0Dis = values[0],
                    nofRxAcksLvl1Dis = values[1],
                    nofRxAcksLvl2Dis = values[2],
                    nofRxAcksLvl3Dis = values[3]
                };
            }
        }

        public Stat9Value Stat9
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT9, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat9Value {
                    nofRxAcksLvl4Dis = values[0],
                    nofRxAcksLvl5Dis = values[1],
                    nofRxAcksLvl6Dis = values[2],
                    nofRxAcksLvl7Dis = values[3]
                };
            }
        }

        public Stat10Value Stat10
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT10, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat10Value {
                    nofRxAcksLvl8Dis = values[0],
                    nofRxAcksLvl9Dis = values[1],
                    nofRxAcksLvl10Dis = values[2],
                    nofRxAcksLvl11Dis = values[3]
                };
            }
        }

        public Stat11Value Stat11
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT11, ref source);
                int[] values = this.ConvertToU32Array(source, 4);
                return new Stat11Value {
                    nofRxAcksLvl12Dis = values[0],
                    nofRxAcksLvl13Dis = values[1],
                    nofRxAcksLvl14Dis = values[2],
                    nofRxAcksLvl15Dis = values[3]
                };
            }
        }

        /// <summary>
        /// Mirrors Stat7a and Stat7b for the Dis counters; Stat12b below reads two values.
        /// </summary>
        public Stat12aValue Stat12a
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT12A, ref source);
                int[] values = this.ConvertToU32Array(source, 3);
                return new Stat12aValue {
                    nofRejAcksCode0Dis = values[0],
                    nofRejAcksCode1Dis = values[1],
                    nofRejAcksCode2Dis = values[2]
                };
            }
        }

        public Stat12bValue Stat12b
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_STAT12B, ref source);
                int[] values = this.ConvertToU32Array(source, 2);
                return new Stat12bValue {
                    nofRejAcksCode3Dis = values[0],
                    nofRejAcksCode4Dis = values[1]
                };
            }
        }

        public byte Delay
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_DELAY);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_DELAY, value);
            }
        }

        public byte LedChain
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_LEDCHAIN);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_LEDCHAIN, value);
            }
        }

        /// <summary>
        /// Unlike the statistics, this status byte can also be written.
        /// </summary>
        public byte HwStatus
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_HWSTATUS);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_HWSTATUS, value);
            }
        }

        /// <summary>
        /// Four bytes holding two big-endian 16-bit values, pwrMin and then pwrDelay; each decodes
        /// to a range of 0 to 65535.
        /// </summary>
        public PwrMinValue PwrMin
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_PWRMIN, ref source);
                PwrMinValue result = new PwrMinValue {
                    pwrMin = source[0] << 8
                };
                result.pwrMin = checked(result.pwrMin + source[1]);
                result.pwrDelay = source[2] << 8;
                result.pwrDelay = checked(result.pwrDelay + source[3]);
                return result;
            }
            set
            {
                // As with Thresh, only the low 16 bits of each field are sent.
                byte[] data = new byte[] { checked((byte) ((value.pwrMin >> 8) & 0xff)), checked((byte) (value.pwrMin & 0xff)), checked((byte) ((value.pwrDelay >> 8) & 0xff)), checked((byte) (value.pwrDelay & 0xff)) };
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_PWRMIN, data);
            }
        }

        public byte Status
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_STATUS);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_STATUS, value);
            }
        }

        /// <summary>
        /// The getter first asks for TRXPAR_HWID_REAL. If that reply is null or shorter than 3
        /// bytes, it reads TRXPAR_HWID into the same variable, so only one of the two replies is
        /// converted.
        /// </summary>
        public string HwID
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_HWID_REAL, ref source);
                if (source == null)
                {
                    this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_HWID, ref source);
                }
                else if (source.Length < 3)
                {
                    this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_HWID, ref source);
                }
                // The same helper call and flag are used for SwID.
                return Utility.ByteArrayToString(source, true);
            }
            // Always sends a fixed 32-byte buffer: one byte per character, then zeros for any
            // unused bytes. VB Len returns 0 for null, so a null value sends 32 zero bytes.
            set
            {
                byte[] data = new byte[0x20];
                int length = Strings.Len(value);
                int index = 1;
                while (index <= length)
                {
                    // Each character code goes through a checked byte cast, so a code above 255
                    // throws OverflowException; a string longer than 32 characters throws
                    // IndexOutOfRangeException once index passes 32.
                    data[checked(index - 1)] = checked((byte) Strings.Asc(Strings.Mid(value, index, 1)));
                    index = checked(index + 1);
                }
                // Clears every position after the last character up to byte 32, so the device sees
                // a zero-filled tail.
                if (Strings.Len(value) < 0x20)
                {
                    int padIndex = checked(Strings.Len(value) + 1);
                    while (padIndex <= 0x20)
                    {
                        data[checked(padIndex - 1)] = 0;
                        padIndex = checked(padIndex + 1);
                    }
                }
                // Writes TRXPAR_HWID, while the getter prefers TRXPAR_HWID_REAL. A value written
                // here is read back only when the REAL reply is null or shorter than 3 bytes.
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_HWID, data);
            }
        }

        /// <summary>
        /// Converts in both directions with the Utility helpers; the reply's length and layout are
        /// left to them.
        /// </summary>
        public string SwID
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_SWID, ref source);
                return Utility.ByteArrayToString(source, true);
            }
            set
            {
                byte[] data = Utility.StringToByteArray(value);
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_SWID, data);
            }
        }

        /// <summary>
        /// Returns the protocol parameter's reply array as it comes from GetParam, for callers that
        /// want the bytes Prot decodes.
        /// </summary>
        public byte[] ProtAsArray
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_PROT, ref source);
                return source;
            }
        }

        public byte ParamDebug
        {
            get
            {
                return this.GetByteProperty(TRX_PARAM_ID.TRXPAR_DEBUG);
            }
            set
            {
                this.SetByteProperty(TRX_PARAM_ID.TRXPAR_DEBUG, value);
            }
        }

        /// <summary>
        /// Maps the 24-byte protocol block: bytes 0 to 13 fill the top-level fields and bytes 14 to
        /// 23 fill plPar. The getter and setter use the same order, so they round-trip.
        /// </summary>
        public PpmProtValueTRX Prot
        {
            get
            {
                byte[] source = null;
                this.MyTransceiver.Commmands.GetParam(TRX_PARAM_ID.TRXPAR_PROT, ref source);
                // The reply must hold at least 24 bytes. The nested plPar = { ... } form assigns
                // into the plPar that the new object already holds instead of creating a new one.
                return new PpmProtValueTRX {
                    protId = source[0],
                    downLink = source[1],
                    upLink = source[2],
                    downPeriod00 = source[3],
                    downPeriod01 = source[4],
                    downPeriod10 = source[5],
                    downPeriod11 = source[6],
                    downNofPulses = source[7],
                    ppmDuty = source[8],
                    res10 = source[9],
                    res11 = source[10],
                    res12 = source[11],
                    res13 = source[12],
                    res14 = source[13],
                    plPar = { 
                        tx2Ack = source[14],
                        ackTime = source[15],
                        maxSep = source[0x10],
                        tx2RimWin = source[0x11],
                        tx2tx = source[0x12],
                        ndTime = source[0x13],
                        scTx2Tx = source[20],
                        filterDelay = source[0x15],
                        filterTx2RimWin = source[0x16],
                        res24 = source[0x17]
                    }
                };
            }
            set
            {
                // Packs the fields back into bytes 0 to 23 in the same order the getter reads
                // them.
                byte[] data = new byte[] { 
                    value.protId, value.downLink, value.upLink, value.downPeriod00, value.downPeriod01, value.downPeriod10, value.downPeriod11, value.downNofPulses, value.ppmDuty, value.res10, value.res11, value.res12, value.res13, value.res14, value.plPar.tx2Ack, value.plPar.ackTime, 
                    value.plPar.maxSep, value.plPar.tx2RimWin, value.plPar.tx2tx, value.plPar.ndTime, value.plPar.scTx2Tx, value.plPar.filterDelay, value.plPar.filterTx2RimWin, value.plPar.res24
                 };
                this.MyTransceiver.Commmands.SetParam(TRX_PARAM_ID.TRXPAR_PROT, data);
            }
        }

        /// <summary>
        /// Static, and needs no transceiver. Each call builds a new value, so callers may change it
        /// without affecting later calls; assign it to Prot to send it.
        /// </summary>
        public static PpmProtValueTRX DefaultD1Protocol
        {
            get
            {
                // ppmDuty is not set here, so it keeps whatever default its type gives it.
                return new PpmProtValueTRX { protId = 0, downLink = 5, upLink = 3, downPeriod00 = 0x3f, downPeriod01 = 0xb2, downPeriod10 = 0x65, downPeriod11 = 0x8b, downNofPulses = 0x18, res10 = 0, res11 = 0, res12 = 0, res13 = 0, res14 = 0, plPar = new PpmPlProtDefTRX { tx2Ack = 0x4d, ackTime = 0x62, maxSep = 0x1d, tx2RimWin = 0x33, tx2tx = 0x5b, ndTime = 0x71, scTx2Tx = 8, filterDelay = 0, filterTx2RimWin = 0, res24 = 0 } };
            }
        }
    }
}
