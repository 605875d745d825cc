/*
 * Builds the 23-byte segment payload for one label model by setting bits in a 184-bit array and
 * copying it into DataPacket.PLData. The constructor fills a SegmentLayout with per-position bit
 * indices and sets fixed packet fields. CreateFrameData then writes four numbers digit by digit:
 * the frame count, the ack strength, the strongest value and the ack count, with the units digit
 * going into the last row of each table. Two fields carry state from one call to the next: a bar
 * counter for the ack strength bar and a toggle bit that flips every frame.
 */
using System;
using System.Collections.Generic;

namespace RENRIREN
{
    public class TestLabel_1204 : TestLabelBase
    {
        private const int cDataFrameInterval = 100;
        /// <summary>
        /// Highest bar column lit when ack strength is drawn as a bar; it runs 0 to 7 and wraps, so
        /// successive frames light 1, 2, up to 8 segments and then start again.
        /// </summary>
        private int mAckStrengthBar;
        /// <summary>
        /// Flipped on each CreateFrameData call and written to bit 10; it starts false, so the
        /// first frame sets bit 10.
        /// </summary>
        private bool mFrameToggle;

        public override int DataFrameInterval
        {
            get { return cDataFrameInterval; }
        }

        public TestLabel_1204() : base()
        {
            // Every table entry below is a bit index into the 184-bit frame, so entries must stay
            // below 184; rows are digit positions, and the eight columns take the eight bits of a
            // Digit byte, most significant first.
            Layout = new SegmentLayout();
            Layout.Downlink = new byte[4, 8] { 
                { 0x8F, 0x9A, 0x3E, 0x05, 0x33, 0x61, 0x6C, 0x6C },
                { 0xA6, 0xB2, 0x56, 0x1C, 0x4A, 0x78, 0x84, 0x84 },
                { 0x8E, 0x99, 0x3D, 0x04, 0x32, 0x60, 0x6B, 0x6B },
                { 0xA5, 0xB1, 0x55, 0x1B, 0x49, 0x77, 0x83, 0x83 } };

            Layout.AckStrength = new byte[3, 8] { 
                { 0xB7, 0x65, 0x09, 0x2D, 0x5B, 0x89, 0x37, 0x37 },
                { 0x9E, 0x7C, 0x20, 0x14, 0x42, 0x70, 0x4E, 0x4E },
                { 0x9E, 0x7C, 0x20, 0x14, 0x2D, 0x5B, 0x89, 0xB7 } };
            Layout.TrxStrongest = new byte[2, 8] { 
                { 0xB4, 0x62, 0x06, 0x2A, 0x58, 0x86, 0x34, 0x34 },
                { 0x9B, 0x79, 0x1D, 0x11, 0x3F, 0x6D, 0x4B, 0x4B } };

            Layout.TrxAckCount = new byte[2, 8] { 
                { 0x95, 0xA1, 0x45, 0x0B, 0x39, 0x67, 0x73, 0x73 },
                { 0xAD, 0xA0, 0x44, 0x23, 0x51, 0x7F, 0x72, 0x72 } };

            Layout.Nack = new byte[] { 0x37, 0x7C, 0x20 };

            DataPacket.Protocol = 0xA5;
            DataPacket.IDData = new byte[] { 0x01, 0x23, 0x45, 0x67 };
            DataPacket.PLCommand = 0xBA;
            DataPacket.set_PLXfield(0, 26);
            DataPacket.set_PLXfield(1, 27);

            PadPacket.Protocol = 0xA5;
            PadPacket.PLCommand = 0x17;
            PadPacket.set_PLXfield(0, 0xAA);
        }



        public override TestLabelBase.eFrameState FrameState
        {
            get
            {
                // This model never asks for Nack or battery frames, so callers always get a data
                // frame with ack.
                return TestLabelBase.eFrameState.DataAck;
            }
        }

        public override void CreateFrameData(bool showAckStrenght, bool ackFrame)
        {
            // 23 bytes give 184 bits, all cleared; only the segments to be lit are set below.
            System.Collections.BitArray bits = new System.Collections.BitArray(8 * 23, false);

            byte[] byteData = new byte[23];
            Byte digit;


            // Shows the ack frame count plus one on four digits, right-aligned: 41 sent gives 42,
            // so row 3 gets 2, row 2 gets 4, and rows 1 and 0 get 0; at 9999 sent the display
            // wraps to 0000.
            int shownValue = AckFramesSent + 1;
            for (int i = 3; i >= 0; i--)
            {
                digit = Layout.Digit[shownValue % 10];
                shownValue /= 10;
                for (int j = 0; j <= 7; j++)
                {
                    // The top bit is tested and then shifted out, so column j takes bit 7 - j of
                    // the pattern byte.
                    bool bitVal = ((digit & 0x80) != 0);
                    if (bitVal)
                    {
                        bits[Layout.Downlink[i, j]] = true;
                    }
                    digit <<= 1;
                }
            }


            if (showAckStrenght)
            {
                // In number mode the strength is shown plus one on two digits, so 7 shows as 08; a
                // negative value means there is no valid strength, and values of 99 and above lose
                // their hundreds.
                shownValue = TrxAckStrength;
                if (shownValue >= 0)
                {
                    shownValue++;
                }
                for (int i = 1; i >= 0; i--)
                {
                    // Because shownValue stays negative, the check fires on the first pass, so Nack
                    // is drawn once before the break.
                    if (shownValue < 0)  //if TrxStrenght is invalid then display Nack
                    {
                        bits[Layout.Nack[0]] = true;
                        bits[Layout.Nack[1]] = true;
                        bits[Layout.Nack[2]] = true;
                        break;
                    }
                    digit = Layout.Digit[shownValue % 10];
                    shownValue /= 10;
                    for (int j = 0; j <= 7; j++)
                    {
                        bool bitVal = ((digit & 0x80) != 0);
                        if (bitVal)
                        {
                            bits[Layout.AckStrength[i, j]] = true;
                        }
                        digit <<= 1;
                    }
                }
            }
            else
            {
                if (TrxAckStrength < 0)   //if TrxStrenght is invalid then display Nack
                {
                    bits[Layout.Nack[0]] = true;
                    bits[Layout.Nack[1]] = true;
                    bits[Layout.Nack[2]] = true;
                }
                else
                {
                    // Bar mode lights columns 0 through mAckStrengthBar of row 2, so a counter of
                    // 3 lights four segments. The counter only advances while the strength is
                    // valid, so a Nack frame leaves the bar where it is.
                    for (int i = 0; i <= mAckStrengthBar; i++)
                    {
                        bits[Layout.AckStrength[2, i]] = true;
                    }

                    mAckStrengthBar++;
                    if (mAckStrengthBar > 7)
                    {
                        mAckStrengthBar = 0;
                    }
                }
            }


            // Same plus-one, two-digit rule as the strength: TrxStrongest 0 shows 01, and a
            // negative value lights the Nack segments instead.
            shownValue = TrxStrongest;
            if (shownValue >= 0)
            {
                shownValue++;
            }
            for (int i = 1; i >= 0; i--)
            {
                if (shownValue < 0)  //if TrxStrenght is invalid then display Nack
                {
                    bits[Layout.Nack[0]] = true;
                    bits[Layout.Nack[1]] = true;
                    bits[Layout.Nack[2]] = true;
                    break;
                }
                digit = Layout.Digit[shownValue % 10];
                shownValue /= 10;
                for (int j = 0; j <= 7; j++)
                {
                    bool bitVal = ((digit & 0x80) != 0);
                    if (bitVal)
                    {
                        bits[Layout.TrxStrongest[i, j]] = true;
                    }
                    digit <<= 1;
                }
            }


            // Ack count is shown as stored, without the plus one: 5 shows 05, and 123 shows 23.
            shownValue = TrxAckCount;
            for (int i = 1; i >= 0; i--)
            {
                digit = Layout.Digit[shownValue % 10];
                shownValue /= 10;
                for (int j = 0; j <= 7; j++)
                {
                    bool bitVal = ((digit & 0x80) != 0);
                    if (bitVal)
                    {
                        bits[Layout.TrxAckCount[i, j]] = true;
                    }
                    digit <<= 1;
                }
            }


            // The flip happens before the write, so consecutive frames always differ in bit 10.
            if (mFrameToggle)
            {
                mFrameToggle = false;
            }
            else
            {
                mFrameToggle = true;
            }
            bits[10] = mFrameToggle;

            // BitArray.CopyTo packs bit n into byte n / 8 at position n % 8, least significant bit
            // first, so bit 10 lands in byte 1 at bit 2.
            bits.CopyTo(byteData, 0);
            DataPacket.PLData = byteData;
        }
      
    }
}
