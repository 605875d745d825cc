/*
 * Holds the shared state of a test label and its segment map. TestLabelBase owns the data and pad
 * packets, the optional battery and wake-up packets, the counters, the measured values and the
 * timestamps, all as plain read/write properties. Subclasses fill Layout and the packet fields in
 * their constructors, answer FrameState to pick the frame kind, and build the payload in
 * CreateFrameData from the measured values. SegmentLayout maps each digit position to bit indices
 * in the frame, and supplies the pattern byte for each decimal digit.
 */
using System;
using CommPackets;
using Microsoft.VisualBasic;

namespace RENRIREN
{
    public abstract class TestLabelBase
    {
        /// <summary>
        /// Kind of frame a label wants next; it is answered by FrameState and can be kept in
        /// PreviousFrameState.
        /// </summary>
        public enum eFrameState
        {
            DataAck, 
            DataNack, 
            BatOk, 
            LowBat
        }

        private TestLabelBase.eFrameState mPreviousFrameState;
        private GenericDisplayPacket mDataPacket;
        private GenericDisplayPacket mPadPacket;
        private GenericDisplayPacket mBatOkPacket;
        private GenericDisplayPacket mLowBatPacket;
        private GenericDisplayPacket mWakupMcuPacket;
        private SegmentLayout mSegmentLayout;

        /// <summary>
        /// Both flags start false; the only link between them is the BatOk setter.
        /// </summary>
        bool mBatOk;
        bool mLowBat;
        int mFramesSent;
        int mAckFramesSent;
        int mTrxAckStrength;
        int mTrxStrongest;
        int mTrxAckCount;
        bool mPromoToggle;
        DateTime mLastTransmit;
        DateTime mLastAck;
        DateTime mLastBatCheck;
        int mDataFrameInterval;


        /// <summary>
        /// An override may update PreviousFrameState while working out its answer, so reading it
        /// can have side effects.
        /// </summary>
        public abstract TestLabelBase.eFrameState FrameState
        {
            get;
        }

        public abstract int DataFrameInterval
        {
            get;
        }

        /// <summary>
        /// Fills DataPacket.PLData from the measured values and counters; showAckStrenght picks
        /// number or bar display where a subclass supports both, and ackFrame marks an ack frame.
        /// </summary>
        public abstract void CreateFrameData(bool showAckStrenght, bool ackFrame);

        /// <summary>
        /// Packets start new, counters start at zero and both timestamps start at now. LastBatCheck
        /// is not set and stays at DateTime.MinValue. The battery packets, the wake-up packet and
        /// Layout stay null until a subclass assigns them.
        /// </summary>
        public TestLabelBase()
        {
            mDataPacket = new GenericDisplayPacket();
            mPadPacket = new GenericDisplayPacket();
            mFramesSent = 0;
            mAckFramesSent = 0;
            mTrxAckStrength = 0;
            mTrxStrongest = 0;
            mTrxAckCount = 0;
            mPromoToggle = false;
            mLastTransmit = DateAndTime.Now;
            mLastAck = DateAndTime.Now;
            mPreviousFrameState = eFrameState.DataNack;
        }

        public TestLabelBase.eFrameState PreviousFrameState
        {
            get { return mPreviousFrameState; }
            set { mPreviousFrameState = value; }
        }

        public GenericDisplayPacket DataPacket
        {
            get { return mDataPacket; }
            set { mDataPacket = value; }
        }

        public GenericDisplayPacket PadPacket
        {
            get { return mPadPacket; }
            set { mPadPacket = value; }
        }

        public int FramesSent
        {
            get { return mFramesSent; }
            set { mFramesSent = value; }
        }

        public int AckFramesSent
        {
            get { return mAckFramesSent; }
            set { mAckFramesSent = value; }
        }

        public int TrxAckStrength
        {
            get { return mTrxAckStrength; }
            set { mTrxAckStrength = value; }
        }

        public int TrxStrongest
        {
            get { return mTrxStrongest; }
            set { mTrxStrongest = value; }
        }

        public int TrxAckCount
        {
            get { return mTrxAckCount; }
            set { mTrxAckCount = value; }
        }

        public bool PromoToggle
        {
            get { return mPromoToggle; }
            set { mPromoToggle = value; }
        }

        public DateTime LastAck
        {
            get { return mLastAck; }
            set { mLastAck = value; }
        }

        public DateTime LastTransmit
        {
            get { return mLastTransmit; }
            set { mLastTransmit = value; }
        }

        public DateTime LastBatCheck
        {
            get { return mLastBatCheck; }
            set { mLastBatCheck = value; }
        }

        public SegmentLayout Layout
        {
            get { return mSegmentLayout; }
            set { mSegmentLayout = value; }
        }

        public CommPackets.GenericDisplayPacket BatOkPacket
        {
            get { return mBatOkPacket; }
            set { mBatOkPacket = value; }
        }

        public CommPackets.GenericDisplayPacket LowBatPacket
        {
            get { return mLowBatPacket; }
            set { mLowBatPacket = value; }
        }

        public CommPackets.GenericDisplayPacket WakupMcuPacket
        {
            get { return mWakupMcuPacket; }
            set { mWakupMcuPacket = value; }
        }

        public bool BatOk
        {
            get { return mBatOk; }
            // Setting BatOk, even to true, clears LowBat; set LowBat afterwards when both are
            // needed.
            set { mBatOk = value; mLowBat = false; }
        }

        public bool LowBat
        {
            get { return mLowBat; }
            set { mLowBat = value; }
        }
    }

    /// <summary>
    /// Each table holds bit indices into a label's frame and is sized by the subclass to its own
    /// display; the constructor does nothing, so every table stays null until assigned.
    /// </summary>
    public class SegmentLayout
    {
        byte[,] mDownlink;
        byte[,] mAckStrength;
        byte[,] mTrxStrongest;
        byte[,] mTrxAckCount;
        byte[] mNack;
        int mLowBat;

        public SegmentLayout()
        {
 
        }

        /// <summary>
        /// Indexed by decimal digit 0 to 9; the frame builders read each byte from bit 7 down, and
        /// each read builds a new array.
        /// </summary>
        public byte[] Digit
        {
            get
            {
                return new byte[] {
                                 0xFC, 0x60, 0xDB, 0xF3, 0x67, 0xB7, 
                                 0xBF, 0xE4, 0xFF, 0xF7
                             };
            }
        }

        public byte[,] Downlink
        {
            get { return mDownlink; }
            set { mDownlink = value; }
        }

        public byte[,] AckStrength
        {
            get { return mAckStrength; }
            set { mAckStrength = value; }
        }

        public byte[,] TrxStrongest
        {
            get { return mTrxStrongest; }
            set { mTrxStrongest = value; }
        }

        public byte[,] TrxAckCount
        {
            get { return mTrxAckCount; }
            set { mTrxAckCount = value; }
        }

        /// <summary>
        /// Bit indices lit together to show that a value is invalid.
        /// </summary>
        public byte[] Nack
        {
            get { return mNack; }
            set { mNack = value; }
        }

        /// <summary>
        /// Bit index of the low battery segment, not a flag.
        /// </summary>
        public int LowBat
        {
            get { return mLowBat; }
            set { mLowBat = value; }
        }
    }
}
