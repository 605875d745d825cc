/*
 * Builds segment frames for a label identified by a barcode, and picks data, Nack or battery
 * frames by elapsed time. The constructor fills the SegmentLayout, stores the barcode as ID on the
 * data, battery-ok and low-battery packets, and backdates the battery check. FrameState reads
 * LastAck and LastBatCheck, and writes PreviousFrameState so that the two battery frames
 * alternate. CreateFrameData puts the ack flag into PLCommand and bit 10, steps a four-row
 * downlink pattern, and writes strength, strongest and count with a leading zero left dark.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace RENRIREN
{
    public class TestLabel_1536 : TestLabelBase
    {
        private const int cDataFrameInterval = 100;
        private string mBarcode;
        /// <summary>
        /// Row of Layout.Downlink lit in the current frame; it is stepped before use, so from the
        /// first call the rows go 1, 2, 3, 0, 1.
        /// </summary>
        private int mDownlinkToggle;

        /// <summary>
        /// Milliseconds after LastAck during which FrameState answers DataNack.
        /// </summary>
        private const int cAckInterval = 1000;
        /// <summary>
        /// Seconds between battery frames, counted from LastBatCheck.
        /// </summary>
        private const int cBatCheckInterval = 60;

        public override int DataFrameInterval
        {
            get { return cDataFrameInterval; }
        }

        /// <summary>
        /// The parameterless base constructor runs implicitly, so DataPacket and PadPacket exist
        /// before their fields are set here.
        /// </summary>
        public TestLabel_1536(string barcode)
        {
            Layout = new SegmentLayout();
            Layout.Downlink = new byte[4, 4] { { 
                    0xA8, 0x7A, 0x6E, 0x40 }, { 
                    0x90, 0x62, 0x86, 0x58 }, { 
                    0x34, 0x06, 0x2A, 0x58 }, { 
                    0x4C, 0x1E, 0x12, 0x40 } };
            Layout.AckStrength = new byte[3, 8] { 
                    { 0xA7, 0x79, 0x4B, 0x1D, 0x11, 0x6D, 0x3F, 0x3F }, 
                    { 0x8F, 0x61, 0x33, 0x05, 0x29, 0x85, 0x57, 0x57 }, 
                    { 0xB2, 0x84, 0x56, 0x28, 0x1C, 0x78, 0x4A, 0x10 } };
            Layout.TrxStrongest = new byte[2, 8] { 
                    { 0x14, 0x42, 0x70, 0x9E, 0x93, 0x37, 0x65, 0x65 }, 
                    { 0x2C, 0x5A, 0x88, 0xB6, 0xAA, 0x4E, 0x7C, 0x7C } };
            Layout.TrxAckCount = new byte[2, 8] { 
                    { 0xA2, 0x96, 0x0C, 0x0E, 0x24, 0xAE, 0x52, 0x68 }, 
                    { 0xAF, 0xA3, 0x19, 0x0D, 0x01, 0x8B, 0x2F, 0x75 } };
            Layout.Nack = new byte[] { 0x57 };
            Layout.LowBat = 0x9A;

            BatOkPacket = new CommPackets.GenericDisplayPacket();
            LowBatPacket = new CommPackets.GenericDisplayPacket();
            // BatOk's setter also clears LowBat, so BatOk must be set before LowBat or it would
            // overwrite it.
            BatOk = true;
            LowBat = false;
            mBarcode = barcode;
            DataPacket.ID = barcode;
            DataPacket.PLCommand = 0xBA;

            PadPacket.PLCommand = 0x17;

            BatOkPacket.ID = barcode;
            BatOkPacket.PLCommand = 0xBC;

            LowBatPacket.ID = barcode;
            LowBatPacket.PLCommand = 0x94;

            // Backdated by 50 s against the 60 s interval, so the first battery frame is due about
            // 10 s after construction.
            LastBatCheck = DateAndTime.Now.AddSeconds(-50);
        }

        public override TestLabelBase.eFrameState FrameState
        {
            get
            {
                // Until 1000 ms have passed since LastAck the answer is DataNack; the base
                // constructor sets LastAck to now, so a new label starts with about one second of
                // Nack.
                if (DateTime.Compare(LastAck.AddMilliseconds(cAckInterval), DateAndTime.Now) > 0)
                {
                    return TestLabelBase.eFrameState.DataNack;
                }
                else if (DateTime.Compare(LastBatCheck.AddSeconds(cBatCheckInterval), DateAndTime.Now) < 0)
                {
                    // Once the battery check is overdue, each read switches between LowBat and
                    // BatOk through PreviousFrameState; LastBatCheck is not moved here, so the
                    // switching goes on until a caller updates it.
                    if (PreviousFrameState == TestLabelBase.eFrameState.BatOk)
                    {
                        PreviousFrameState = TestLabelBase.eFrameState.LowBat;
                        return TestLabelBase.eFrameState.LowBat;
                    }
                    else
                    {
                        PreviousFrameState = TestLabelBase.eFrameState.BatOk;
                        return TestLabelBase.eFrameState.BatOk;
                    }
                }
                else
                {
                    // Reading the property changes PreviousFrameState, so each read is a step; a
                    // DataAck answer resets it, which makes the next battery frame BatOk.
                    PreviousFrameState = TestLabelBase.eFrameState.DataAck;
                    return TestLabelBase.eFrameState.DataAck;
                }
            }
        }

        public string Barcode
        {
            get { return mBarcode; }
        }

        
        public override void CreateFrameData(bool showAckStrenght, bool ackFrame)
        {
            System.Collections.BitArray bits = new System.Collections.BitArray(8 * 23, false);
            byte[] byteData = new byte[23];
            byte digit;
            int shownValue;

            // The top bit of PLCommand marks an ack frame: setting it leaves 0xBA unchanged, and
            // clearing it gives 0x3A.
            if (ackFrame)
            {
                DataPacket.PLCommand = (byte)(DataPacket.PLCommand | 0x80);
            }
            else
            {
                DataPacket.PLCommand = (byte)(DataPacket.PLCommand & 0x7F);
            }

            if (mDownlinkToggle >= 3)
            {
                mDownlinkToggle = 0;
            }
            else
            {
                mDownlinkToggle++;
            }
            int i;
            // The upper bound of dimension 1 is 3, so all four indices of the chosen row are lit.
            for (i = 0; i <= Layout.Downlink.GetUpperBound(1); i++)
            {
                bits[Layout.Downlink[mDownlinkToggle, i]] = true;
            }

            // ACK Strength
            shownValue = TrxAckStrength;

            if (shownValue < 0)   //if TrxStrenght is invalid then display Nack
            {
                bits[Layout.Nack[0]] = true;
            }
            else
            {
                // Strength is shown as (value + 1) * 15 on three digits: 3 gives 60, drawn as 0 on
                // row 2 and 6 on row 1, with row 0 dark. Only a zero on row 0 is suppressed, so 6
                // gives 105 and its middle zero is shown.
                shownValue++;
                shownValue *= 15;

                for (int j = 2; j >= 0; j--)
                {
                    digit = Layout.Digit[shownValue % 10];

                    if ((j == 0) && ((shownValue % 10) == 0))
                    {
                        break;
                    }

                    for (int k = 0; k <= 7; k++)
                    {
                        bool bitVal = ((digit & 0x80) != 0);
                        if (bitVal)
                        {
                            bits[Layout.AckStrength[j, k]] = true;
                        }
                        digit <<= 1;
                    }
                    shownValue /= 10;
                }
                // Row 2, column 7 is lit for any valid strength, besides whatever the units digit
                // sets.
                bits[Layout.AckStrength[2, 7]] = true;

            }


            // A negative strongest value leaves these segments dark rather than lighting Nack;
            // otherwise the value plus one is shown, so 4 puts 5 on row 1 only.
            shownValue = TrxStrongest;
            if (shownValue >= 0)
            {
                shownValue++;

                for (int j = 1; j >= 0; j--)
                {
                    digit = Layout.Digit[shownValue % 10];

                    if ((j == 0) && ((shownValue % 10) == 0))
                    {
                        break;
                    }

                    for (int k = 0; k <= 7; k++)
                    {
                        bool bitVal = ((digit & 0x80) != 0);
                        if (bitVal)
                        {
                            bits[Layout.TrxStrongest[j, k]] = true;
                        }
                        digit <<= 1;
                    }
                    shownValue /= 10;
                }
            }

            // Ack count is shown as stored; 0 lights 0 on row 1 and leaves row 0 dark.
            shownValue = TrxAckCount;
            for (int j = 1; j >= 0; j--)
            {
                digit = Layout.Digit[shownValue % 10];

                if ((j == 0) && ((shownValue % 10) == 0))
                {
                    break;
                }

                for (int k = 0; k <= 7; k++)
                {
                    bool bitVal = ((digit & 0x80) != 0);
                    if (bitVal)
                    {
                        bits[Layout.TrxAckCount[j, k]] = true;
                    }
                    digit <<= 1;
                }
                shownValue /= 10;
            }

            // Bit 10 follows ackFrame, matching the flag put into PLCommand above.
            if (ackFrame)
            {
                bits[0x0A] = true;
            }
            else
            {
                bits[0x0A] = false;
            }

            // The low battery segment lights only when LowBat is set and BatOk is clear.
            if (LowBat == true && BatOk == false)
            {
                bits[Layout.LowBat] = true;
            }

            bits.CopyTo(byteData, 0);
            DataPacket.PLData = byteData;
        }
    }
}
