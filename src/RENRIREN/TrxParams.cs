/*
 * Holds the readings reported for one transceiver and turns each raw value into a display string
 * plus a per-parameter state of OK, WARNING or FAULTY. Every per-parameter state starts FAULTY and
 * changes only when its setter runs, except Port, which the constructor sets; until then the
 * matching string reads null. Several setters also worsen the shared overall TrxState, and after
 * the constructor nothing moves it back to OK. The Type setter fixes the model enum that the
 * Threshold, Multiplier, IqOffset, Noise, SNRMult, C3Mode and OldDmMode setters read when building
 * their strings, so Type must be set first; those strings are not rebuilt if Type changes later.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace RENRIREN
{
    public class TrxParams
    {
        /// <summary>
        /// Only port numbers 0 to 31 are accepted. Example: new TrxParams(5) gives Port 5,
        /// PortState OK and model TRX40, while new TrxParams(40) leaves Port at 0 and PortState
        /// FAULTY, with TrxState still starting OK.
        /// </summary>
        public TrxParams(byte port)
        {
            mPortState = eTRX_PARAM_STATE.FAULTY;
            mHwidState = eTRX_PARAM_STATE.FAULTY;
            mSwidState = eTRX_PARAM_STATE.FAULTY;
            mTypeState = eTRX_PARAM_STATE.FAULTY;
            mHwStatusState = eTRX_PARAM_STATE.FAULTY;
            mSwStatusState = eTRX_PARAM_STATE.FAULTY;
            mIrLedStatusState = eTRX_PARAM_STATE.FAULTY;
            mCableDelayState = eTRX_PARAM_STATE.FAULTY;
            mThresholdState = eTRX_PARAM_STATE.FAULTY;
            mMultiplierState = eTRX_PARAM_STATE.FAULTY;
            mIqOffsetState = eTRX_PARAM_STATE.FAULTY;
            mNoiseState = eTRX_PARAM_STATE.FAULTY;
            mSNRMultState = eTRX_PARAM_STATE.FAULTY;
            mC3ModeState = eTRX_PARAM_STATE.FAULTY;
            mOldDmModeState = eTRX_PARAM_STATE.FAULTY;
            // Unlike the per-parameter states, the overall state starts OK and can only be
            // worsened, by the Type and status setters.
            mTrxState = eTRX_PARAM_STATE.OK;

            if (port < 32)
            {
                mPort = port;
                mPortState = eTRX_PARAM_STATE.OK;

                // Default model until Type is set; the enum's zero value is also TRX40, so a
                // rejected port ends with the same model.
                meType = eType.TRX40;
            }
        }

        /// <summary>
        /// Values run from best to worst as 0, 1 and 2; the setters never compare them numerically
        /// but test for FAULTY before writing WARNING, so a fault is not downgraded.
        /// </summary>
        public enum eTRX_PARAM_STATE
        {
            OK = 0,
            WARNING,
            FAULTY
        }

        /// <summary>
        /// TRX45 is chosen for type strings starting TRX40S or TRX40X, not for a literal TRX45
        /// prefix, which maps to TRX40.
        /// </summary>
        public enum eType
        {
            TRX40 = 0,
            TRX45,
            TRX50
        }

        /// <summary>
        /// Stays 0 when the constructor rejects the port.
        /// </summary>
        private Byte mPort;
        public Byte Port
        {
            get { return mPort; }
        }

        private eTRX_PARAM_STATE mPortState;
        public eTRX_PARAM_STATE PortState
        {
            get { return mPortState; }
        }

        private string mHwid;
        public string Hwid
        {
            get { return mHwid; }
            set
            {
                // Trim(' ') strips only leading and trailing spaces, not tabs or line breaks, so "
                // A1 " becomes "A1"; a null value throws NullReferenceException before the state
                // becomes OK.
                mHwid = value.Trim(' ');
                mHwidState = eTRX_PARAM_STATE.OK;
            }
        }

        private eTRX_PARAM_STATE mHwidState;
        public eTRX_PARAM_STATE HwidState
        {
            get { return mHwidState; }
        }

        private string mSwid;
        public string Swid
        {
            get { return mSwid; }
            set
            {
                // Same trimming and null behaviour as Hwid.
                mSwid = value.Trim(' ');
                mSwidState = eTRX_PARAM_STATE.OK;
            }
        }

        private eTRX_PARAM_STATE mSwidState;
        public eTRX_PARAM_STATE SwidState
        {
            get { return mSwidState; }
        }

        private string mType;
        public string Type
        {
            get { return mType; }
            set
            {
                // Stored as given, without trimming; a null value throws at StartsWith after mType
                // has already been assigned.
                mType = value;

                // Prefixes are tested in this order, so "TRX40S-2" gives TRX45, "TRX50A" gives
                // TRX50, and anything else, including "TRX45" or "Unknown", falls back to TRX40.
                if (mType.StartsWith("TRX40S") || mType.StartsWith("TRX40X"))
                {
                    meType = eType.TRX45;
                }
                else if (mType.StartsWith("TRX50"))
                {
                    meType = eType.TRX50;
                }
                else
                {
                    meType = eType.TRX40;
                }

                // CompareString with false compares exactly and case-sensitively, so only
                // "Unknown" itself gives WARNING, while "unknown" or "Unknown " counts as OK. The
                // overall state is raised to WARNING only when it is not already FAULTY.
                if (Operators.CompareString(mType, "Unknown", false) == 0)
                {
                    mTypeState = eTRX_PARAM_STATE.WARNING;
                    if (mTrxState != eTRX_PARAM_STATE.FAULTY)
                    {
                        mTrxState = eTRX_PARAM_STATE.WARNING;
                    }
                }
                else
                {
                    // A later known type clears TypeState but leaves any WARNING already put on
                    // TrxState.
                    mTypeState = eTRX_PARAM_STATE.OK;
                }
            }
        }


        private eTRX_PARAM_STATE mTypeState;
        public eTRX_PARAM_STATE TypeState
        {
            get { return mTypeState; }
        }

        private byte mHwStatus;
        public byte HwStatus
        {
            get { return mHwStatus; }
            set
            {
                mHwStatus = value;

                // Zero is the only healthy value; any set bit makes both this parameter and the
                // whole transceiver FAULTY. Writing 0 afterwards resets this parameter to OK but
                // not TrxState.
                if (mHwStatus == 0)
                {
                    mHwStatusStr = "OK";
                    mHwStatusState = eTRX_PARAM_STATE.OK;
                }
                else
                {
                    mHwStatusState = eTRX_PARAM_STATE.FAULTY;
                    mTrxState = eTRX_PARAM_STATE.FAULTY;
                    mHwStatusStr = "";

                    // Bit fields: mask 3 is bits 0–1, 4 is bit 2, 24 is bits 3–4, 32 is bit 5 and
                    // 192 is bits 6–7.
                    // Example: 0x05 gives "Cable fault, 48V fault".
                    if ((mHwStatus & 3) != 0)
                    {
                        mHwStatusStr += "Cable fault, ";
                    }

                    if ((mHwStatus & 4) != 0)
                    {
                        mHwStatusStr += "48V fault, ";
                    }

                    if ((mHwStatus & 24) != 0)
                    {
                        mHwStatusStr += "Cable delay fault, ";
                    }

                    if ((mHwStatus & 32) != 0)
                    {
                        mHwStatusStr += "EEPROM fault, ";
                    }

                    if ((mHwStatus & 192) != 0)
                    {
                        mHwStatusStr += "Unknown fault, ";
                    }

                    // The five masks together cover all eight bits, so any non-zero value appends
                    // at least one entry and the string is always long enough to drop its trailing
                    // ", ". Example: 0x88 sets bits 3 and 7 and ends as "Cable delay fault,
                    // Unknown fault".
                    mHwStatusStr = mHwStatusStr.Substring(0, mHwStatusStr.Length - 2);
                }
            }
        }
        private string mHwStatusStr;
        public string HwStatusAsString
        {
            get { return mHwStatusStr; }
        }

        private eTRX_PARAM_STATE mHwStatusState;
        public eTRX_PARAM_STATE HwStatusState
        {
            get { return mHwStatusState; }
        }

        private byte mSwStatus;
        public byte SwStatus
        {
            get { return mSwStatus; }
            set
            {
                mSwStatus = value;

                // Only 0x05 counts as OK. 0x04 is a WARNING that leaves an existing FAULTY overall
                // state alone, and every other value, 0 included, is FAULTY for both this
                // parameter and the transceiver.
                switch (mSwStatus)
                {
                    case 0x04:
                        {
                            mSwStatusStr = "Boot";
                            mSwStatusState = eTRX_PARAM_STATE.WARNING;

                            if (mTrxState != eTRX_PARAM_STATE.FAULTY)
                            {
                                mTrxState = eTRX_PARAM_STATE.WARNING;
                            }
                            break;
                        }

                    case 0x05:
                        {
                            mSwStatusStr = "Application";
                            mSwStatusState = eTRX_PARAM_STATE.OK;
                            break;
                        }
                    default:
                        {
                            mSwStatusStr = "Unknown";
                            mSwStatusState = eTRX_PARAM_STATE.FAULTY;
                            mTrxState = eTRX_PARAM_STATE.FAULTY;
                            break;
                        }
                }
            }
        }
        private string mSwStatusStr;
        public string SwStatusAsString
        {
            get { return mSwStatusStr; }
        }

        private eTRX_PARAM_STATE mSwStatusState;
        public eTRX_PARAM_STATE SwStatusState
        {
            get { return mSwStatusState; }
        }

        private byte mIrLedStatus;
        public byte IrLedStatus
        {
            get { return mIrLedStatus; }
            set
            {
                mIrLedStatus = value;

                // 0 is OK, 1 is FAULTY, 2 is WARNING, and any value from 3 to 255 is FAULTY with
                // the text "Unknown"; only case 2 checks the overall state before writing to it.
                switch (mIrLedStatus)
                {
                    case 0:
                        {
                            mIrLedStatusStr = "OK";
                            mIrLedStatusState = eTRX_PARAM_STATE.OK;
                            break;
                        }

                    case 1:
                        {
                            mIrLedStatusStr = "Faulty";
                            mIrLedStatusState = eTRX_PARAM_STATE.FAULTY;
                            mTrxState = eTRX_PARAM_STATE.FAULTY;
                            break;
                        }
                    case 2:
                        {
                            mIrLedStatusStr = "Not tested";
                            mIrLedStatusState = eTRX_PARAM_STATE.WARNING;
                            if (mTrxState != eTRX_PARAM_STATE.FAULTY)
                            {
                                mTrxState = eTRX_PARAM_STATE.WARNING;
                            }
                            break;
                        }

                    default:
                        {
                            mIrLedStatusStr = "Unknown";
                            mIrLedStatusState = eTRX_PARAM_STATE.FAULTY;
                            mTrxState = eTRX_PARAM_STATE.FAULTY;
                            break;
                        }
                }
            }
        }
        private string mIrLedStatusStr;
        public string IrLedStatusAsString
        {
            get { return mIrLedStatusStr; }
        }

        private eTRX_PARAM_STATE mIrLedStatusState;
        public eTRX_PARAM_STATE IrLedStatusState
        {
            get { return mIrLedStatusState; }
        }

        private byte mCableDelay;
        public byte CableDelay
        {
            get { return mCableDelay; }
            set
            {
                mCableDelay = value;
                // Convert.ToString renders the byte in decimal, e.g. 45 gives "45"; the state
                // becomes OK for any value written.
                mCableDelayStr = Convert.ToString(mCableDelay);
                mCableDelayState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mCableDelayStr;
        public string CableDelayAsString
        {
            get { return mCableDelayStr; }
        }

        private eTRX_PARAM_STATE mCableDelayState;
        public eTRX_PARAM_STATE CableDelayState
        {
            get { return mCableDelayState; }
        }

        private int mThreshold;
        public int Threshold
        {
            get { return mThreshold; }
            set
            {
                mThreshold = value;

                // For TRX50 the raw value is still stored but shown as "n/a", and the state is OK
                // for every model. The model is read at this moment, so Type must be set before
                // Threshold.
                if (meType == eType.TRX50)
                {
                    mThresholdStr = "n/a";
                }
                else
                {
                    mThresholdStr = Convert.ToString(mThreshold);
                }
                mThresholdState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mThresholdStr;
        public string ThresholdAsString
        {
            get { return mThresholdStr; }
        }

        private eTRX_PARAM_STATE mThresholdState;
        public eTRX_PARAM_STATE ThresholdState
        {
            get { return mThresholdState; }
        }

        private byte mMultiplier;
        public byte Multiplier
        {
            get { return mMultiplier; }
            set
            {
                mMultiplier = value;

                // Same rule as Threshold: TRX50 shows "n/a", other models show the decimal byte,
                // e.g. 3 gives "3".
                if (meType == eType.TRX50)
                {
                    mMultiplierStr = "n/a";
                }
                else
                {
                    mMultiplierStr = Convert.ToString(mMultiplier);
                }

                mMultiplierState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mMultiplierStr;
        public string MultiplierAsString
        {
            get { return mMultiplierStr; }
        }

        private eTRX_PARAM_STATE mMultiplierState;
        public eTRX_PARAM_STATE MultiplierState
        {
            get { return mMultiplierState; }
        }

        private InfraStructureComponent.IQValue mIqOffset;
        public InfraStructureComponent.IQValue IqOffset
        {
            get { return mIqOffset; }
            set
            {
                mIqOffset = value;
                mIqOffsetState = eTRX_PARAM_STATE.OK;

                // TRX45 and TRX50 both show "n/a"; only TRX40 formats the pair as I, a colon, then
                // Q, e.g. I 12 and Q 4 give "12:4".
                if ((meType == eType.TRX45) || (meType == eType.TRX50))
                {
                    mIqOffsetStr = "n/a";
                }
                else
                {
                    mIqOffsetStr = Conversions.ToString(mIqOffset.I) + ":" + Conversions.ToString(mIqOffset.Q);
                }
            }
        }
        /// <summary>
        /// The getter always returns 0 and the setter ignores its value: writing anything marks the
        /// IQ offset OK with "n/a" and leaves the stored offset untouched.
        /// </summary>
        public byte IqOffsetNa
        {
            get { return 0; }
            set
            {
                mIqOffsetState = eTRX_PARAM_STATE.OK;
                mIqOffsetStr = "n/a";
            }
        }
        private string mIqOffsetStr;
        public string IqOffsetAsString
        {
            get { return mIqOffsetStr; }
        }

        private eTRX_PARAM_STATE mIqOffsetState;
        public eTRX_PARAM_STATE IqOffsetState
        {
            get { return mIqOffsetState; }
        }

        private uint mNoise;
        public uint Noise
        {
            get { return mNoise; }
            set
            {
                mNoise = value;

                // Shown only for TRX50, as the raw value divided by 256 with one decimal: 640
                // gives "2.5" and 700 (2.734...) gives "2.7". ToString uses the current culture,
                // so the decimal separator can be a comma.
                if (meType != eType.TRX50)
                {
                    mNoiseStr = "n/a";
                }
                else
                {
                    mNoiseStr = ((double)(float)mNoise / 256.0).ToString("0.0");
                }
                mNoiseState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mNoiseStr;
        public string NoiseAsString
        {
            get { return mNoiseStr; }
        }

        private eTRX_PARAM_STATE mNoiseState;
        public eTRX_PARAM_STATE NoiseState
        {
            get { return mNoiseState; }
        }

        private byte mSNRMult;
        public byte SNRMult
        {
            get { return mSNRMult; }
            set
            {
                mSNRMult = value;

                // This reverses the Threshold and Multiplier rule: every model except TRX50 shows
                // "n/a".
                if (meType != eType.TRX50)
                {
                    mSNRMultStr = "n/a";
                }
                else
                {
                    mSNRMultStr = value.ToString();
                }

                mSNRMultState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mSNRMultStr;
        public string SNRMultAsString
        {
            get { return mSNRMultStr; }
        }

        private eTRX_PARAM_STATE mSNRMultState;
        public eTRX_PARAM_STATE SNRMultState
        {
            get { return mSNRMultState; }
        }

        private bool mC3Mode;
        public bool C3Mode
        {
            get { return mC3Mode; }
            set
            {
                mC3Mode = value;

                // Shown as Enabled or Disabled only for TRX50; the state is OK whichever value is
                // written.
                if (meType != eType.TRX50)
                {
                    mC3ModeStr = "n/a";
                }
                else
                {
                    if (value)
                    {
                        mC3ModeStr = "Enabled";
                    }
                    else
                    {
                        mC3ModeStr = "Disabled";
                    }
                }

                mC3ModeState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mC3ModeStr;
        public string C3ModeAsString
        {
            get { return mC3ModeStr; }
        }

        private eTRX_PARAM_STATE mC3ModeState;
        public eTRX_PARAM_STATE C3ModeState
        {
            get { return mC3ModeState; }
        }

        private bool mOldDmMode;
        public bool OldDmMode
        {
            get { return mOldDmMode; }
            set
            {
                mOldDmMode = value;

                // Same model rule and texts as C3Mode.
                if (meType != eType.TRX50)
                {
                    mOldDmModeStr = "n/a";
                }
                else
                {
                    if (value)
                    {
                        mOldDmModeStr = "Enabled";
                    }
                    else
                    {
                        mOldDmModeStr = "Disabled";
                    }
                }

                mOldDmModeState = eTRX_PARAM_STATE.OK;
            }
        }
        private string mOldDmModeStr;
        public string OldDmModeAsString
        {
            get { return mOldDmModeStr; }
        }

        private eTRX_PARAM_STATE mOldDmModeState;
        public eTRX_PARAM_STATE OldDmModeState
        {
            get { return mOldDmModeState; }
        }

        /// <summary>
        /// Overall state shared by the Type and status setters: FAULTY is written unconditionally
        /// and WARNING only over OK, so once worsened it never improves.
        /// </summary>
        private eTRX_PARAM_STATE mTrxState;
        public eTRX_PARAM_STATE TrxState
        {
            get { return mTrxState; }
        }

        /// <summary>
        /// Written only by the constructor and the Type setter; the other setters read it to choose
        /// between "n/a" and a formatted value.
        /// </summary>
        private eType meType;
        public eType TypeAsEnum
        {
            get { return meType; }
        }
    }
}
