/*
 * Keeps one beacon's readings, each with its own rating, plus one aggregate rating. The Hwid and
 * Swid setters trim spaces and mark their reading OK. The Type, HwStatus and SwStatus setters rate
 * their value, and HwStatus and SwStatus also build a display string. Any of these three can lower
 * BeaconState, and nothing raises it again, so a later healthy value never clears an earlier
 * warning or fault. The per-reading states, by contrast, follow the latest value set.
 */
namespace RENRIREN
{
    /// <summary>
    /// Holds one beacon's readings, like TrxParams does for a transceiver. Each setter stores the
    /// raw value, builds its display string and rates it. BeaconState starts OK and only ever
    /// moves toward FAULTY.
    /// </summary>
    public class BeaconParams
    {
        /// <summary>
        /// Only the port is stored here. HwStatusAsString and SwStatusAsString stay null until
        /// their setters run.
        /// </summary>
        public BeaconParams(byte port)
        {
            // Every reading starts FAULTY, so a value never received shows as faulty.
            mHwidState = eBEACON_PARAM_STATE.FAULTY;
            mSwidState = eBEACON_PARAM_STATE.FAULTY;
            mTypeState = eBEACON_PARAM_STATE.FAULTY;
            mHwStatusState = eBEACON_PARAM_STATE.FAULTY;
            mSwStatusState = eBEACON_PARAM_STATE.FAULTY;
            // The aggregate starts OK while every reading starts FAULTY, so an unread value does
            // not show in BeaconState. Only the per-reading states reveal it.
            mBeaconState = eBEACON_PARAM_STATE.OK;
            mPort = port;
        }

        public enum eBEACON_PARAM_STATE
        {
            OK = 0,
            WARNING,
            FAULTY
        }

        private byte mPort;
        public byte Port
        {
            get { return mPort; }
        }

        private string mHwid;
        public string Hwid
        {
            get { return mHwid; }
            set
            {
                // Only spaces are trimmed, and a null value throws before the state is set.
                mHwid = value.Trim(' ');
                mHwidState = eBEACON_PARAM_STATE.OK;
            }
        }

        private eBEACON_PARAM_STATE mHwidState;
        public eBEACON_PARAM_STATE HwidState
        {
            get { return mHwidState; }
        }

        private string mSwid;
        public string Swid
        {
            get { return mSwid; }
            set
            {
                mSwid = value.Trim(' ');
                mSwidState = eBEACON_PARAM_STATE.OK;
            }
        }

        private eBEACON_PARAM_STATE mSwidState;
        public eBEACON_PARAM_STATE SwidState
        {
            get { return mSwidState; }
        }

        private string mType;
        public string Type
        {
            get { return mType; }
            set
            {
                // Unlike Hwid and Swid, the type is stored untrimmed.
                mType = value;

                // The type comes from the HWID variant; "Unknown" and "Unknown BB" give a warning.
                if (mType.StartsWith("Unknown"))
                {
                    mTypeState = eBEACON_PARAM_STATE.WARNING;
                    // A warning never overwrites FAULTY. For example, HwStatus 3 followed by Type
                    // "Unknown" makes TypeState WARNING but leaves BeaconState FAULTY.
                    if (mBeaconState != eBEACON_PARAM_STATE.FAULTY)
                    {
                        mBeaconState = eBEACON_PARAM_STATE.WARNING;
                    }
                }
                else
                {
                    // A known type set after an unknown one restores TypeState to OK, but
                    // BeaconState stays at WARNING.
                    mTypeState = eBEACON_PARAM_STATE.OK;
                }
            }
        }

        private eBEACON_PARAM_STATE mTypeState;
        public eBEACON_PARAM_STATE TypeState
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

                // Zero is healthy and 255 means not read; any other value marks the beacon FAULTY.
                if (mHwStatus == 0)
                {
                    mHwStatusStr = "OK";
                    mHwStatusState = eBEACON_PARAM_STATE.OK;
                }
                else if (mHwStatus == 255)
                {
                    // 255 prints "n/a" but rates OK, so an unread hardware status lowers neither
                    // state.
                    mHwStatusStr = "n/a";
                    mHwStatusState = eBEACON_PARAM_STATE.OK;
                }
                else
                {
                    mHwStatusStr = "Faulty";
                    mHwStatusState = eBEACON_PARAM_STATE.FAULTY;
                    // For example, HwStatus 1 sets "Faulty", and BeaconState stays FAULTY for the
                    // life of the object.
                    mBeaconState = eBEACON_PARAM_STATE.FAULTY;
                }
            }
        }
        private string mHwStatusStr;
        public string HwStatusAsString
        {
            get { return mHwStatusStr; }
        }

        private eBEACON_PARAM_STATE mHwStatusState;
        public eBEACON_PARAM_STATE HwStatusState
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

                // As for a transceiver: 0x04 is boot (warning), 0x05 application (OK), and every
                // other code is FAULTY.
                switch (mSwStatus)
                {
                    case 0x04:
                        {
                            mSwStatusStr = "Boot";
                            mSwStatusState = eBEACON_PARAM_STATE.WARNING;
                            if (mBeaconState != eBEACON_PARAM_STATE.FAULTY)
                            {
                                mBeaconState = eBEACON_PARAM_STATE.WARNING;
                            }
                            break;
                        }
                    case 0x05:
                        {
                            mSwStatusStr = "Application";
                            // 0x05 is the only code that leaves BeaconState unchanged.
                            mSwStatusState = eBEACON_PARAM_STATE.OK;
                            break;
                        }
                    default:
                        {
                            // Unlike HwStatus, 255 has no "n/a" case here. Both 0x00 and 0xFF
                            // print "Unknown" and rate FAULTY.
                            mSwStatusStr = "Unknown";
                            mSwStatusState = eBEACON_PARAM_STATE.FAULTY;
                            mBeaconState = eBEACON_PARAM_STATE.FAULTY;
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

        private eBEACON_PARAM_STATE mSwStatusState;
        public eBEACON_PARAM_STATE SwStatusState
        {
            get { return mSwStatusState; }
        }

        /// <summary>
        /// Aggregate rating, changed only by Type, HwStatus and SwStatus.
        /// </summary>
        private eBEACON_PARAM_STATE mBeaconState;
        public eBEACON_PARAM_STATE BeaconState
        {
            get { return mBeaconState; }
        }
    }
}
