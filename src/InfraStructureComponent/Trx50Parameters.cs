/*
 * Adds transceiver parameters on top of TrxParameters, all read or written through the owning
 * transceiver's Commmands. Single-byte and flag parameters use the inherited byte helpers. Flags
 * are written as 0 or 1, and any nonzero byte reads as true. Multi-byte replies come back as raw
 * arrays whose length is checked first. The private converters then decode them big-endian into
 * offsets, noise and per-channel signal data.
 */
using System;
namespace InfraStructureComponent
{ 
	internal class Trx50Parameters : TrxParameters
	{
		public Trx50Parameters()
		{}

        /// <summary>
        /// Big-endian, with buf[start] as the high byte. Example: 0x12, 0x34 gives 0x1234.
        /// </summary>
        private System.UInt16 ToUShort(byte[] buf, int start)
        {
            return (System.UInt16)((buf[0 + start] << 8) + (buf[1 + start]));
        }

        /// <summary>
        /// Decodes a big-endian two's-complement 16-bit value. Example: 0xFF, 0xFE gives 0xFFFE;
        /// inverting and adding one yields magnitude 2, so the result is -2.
        /// </summary>
        private System.Int16 ToShort(byte[] buf, int start)
        {

            System.UInt16 usBuf = ToUShort(buf, start);

            //check sign bit first, if negative, get 2 compliment and return integer
            if ((usBuf & 0x8000) == 0x8000)
            {
                usBuf = (System.UInt16)(~usBuf);
                usBuf = (System.UInt16)(usBuf + 1);
                return (System.Int16)(System.UInt16)(-(System.Int16)usBuf);
            }
            else
            {
                return (System.Int16)usBuf;
            }
        }

        /// <summary>
        /// Big-endian 32-bit read of buf[start] to buf[start+3]; the buffer must hold at least four
        /// bytes from start.
        /// </summary>
        private System.UInt32 ToUInteger(byte[] buf, int start)
        {
            return ((System.UInt32)buf[0 + start] << 24) +
                        ((System.UInt32)buf[1 + start] << 16) +
                        ((System.UInt32)buf[2 + start] << 8) +
                        (System.UInt32)buf[3 + start];
        }

        /// <summary>
        /// Signed form of ToUInteger: a set top bit is negated through the two's-complement
        /// magnitude, so 0xFF, 0xFF, 0xFF, 0xFE gives -2.
        /// </summary>
        private System.Int32 ToInteger(byte[] buf, int start)
        {
            System.UInt32 uiBuf = ToUInteger(buf, start);

            //check sign bit first, if negative, get 2 compliment and return integer
            if ((uiBuf & 0x80000000) == 0x80000000)
            {
                uiBuf = ~uiBuf;
                uiBuf = (System.UInt32)((System.UInt64)uiBuf + (System.UInt64)1);
                return -(System.Int32)uiBuf;
            }
            else
            {
                return (System.Int32)uiBuf;
            }
        }
		public byte Display
		{
			get
			{
				return GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_DISPLAY);
			}
			set
			{
				SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_DISPLAY, value);
			}
		}//public byte Display

		/// <summary>
		/// Expects exactly 32 bytes, holding eight 4-byte signed values at offsets 0, 4, ..., 28.
		/// </summary>
		public int[] IQOffsets
		{
			get
			{
				byte[] data = null;
				int[] IQOffset = new int[8];
				MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_IQOFFSET50, ref data);
                if (data.Length != 32)
                {
                    throw new Exception("GetParam(TRXPAR_IQOFFSET50) did not return 32 bytes of data (rsp.length = " + data.Length.ToString() + ")");
                }
                int i = 0;
                do
                {
                    IQOffset[i] = ToInteger(data, i * 4);
                    i++;
                } while (i <= 7);
                return IQOffset;
			}
		}//public int[] IQOffset

		public bool C3Mode
		{
			get
			{
				if(GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_C3MODE) == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}//Get
			set
			{
                byte mode;
                if (value)
                {
                    mode = 0x01;
                }
				else
				{
                    mode = 0x00;
				}//else
				SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_C3MODE, mode);
			}//Set
		}//public bool C3Mode

		public bool OldDMMode
		{
			get
			{
				if(GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_OLDDMMODE) == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}//Get
			set
			{
                byte mode;
                if (value)
                {
                    mode = 0x01;
                }
				else
				{
                    mode = 0x00;
				}//else
				SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_OLDDMMODE, mode);
			}//Set
		}//public bool OldDMMode

		/// <summary>
		/// Makes one GetParam call with no retry; a reply other than 4 bytes throws.
		/// </summary>
		public System.UInt32 Noise
		{
			get
			{
				byte[] data = null;
				MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_NOISE, ref data);
                if (data.Length != 4)
                {
                    throw new Exception("GetParam(TRXPAR_NOISE) did not return 4 bytes of data (rsp.length = " + data.Length.ToString() + ")");
                }
                return ToUInteger(data, 0);
			}
		}//public System.UInt32 Noise

		public System.Byte SNRMult
		{
			get
			{
				return GetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SNRMULT);
			}
			set
			{
                SetByteProperty(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SNRMULT, value);
			}//Set
		}//public System.Byte SNRMult

        /// <summary>
        /// Decoded form of a 30-byte signal-info reply; the field sizes in the reply differ from
        /// these types.
        /// </summary>
        public struct SignalInfoStruct
        {
            public bool Ack;
            public System.UInt32 Position;
            public System.UInt32 Value;
            public System.UInt32 Strength;
            public System.UInt32 NoiseStrength;
            public System.UInt32 NoSignalStrength;
            public System.Int32 I;
            public System.Int32 Q;
            public System.UInt32 PhaseAngleSpread;
            public System.UInt32 Length;
            public System.UInt32 FirstHalf;
            public System.UInt32 SecondHalf;
        }

        [System.Runtime.CompilerServices.IndexerName("SignalInfo")]
        public SignalInfoStruct this[int channel] 
        {
			
            get 
		    {
			    byte[] data = null;
			    SignalInfoStruct SignalInfo = new SignalInfoStruct(); 

			    // Only channels 1 and 2 are valid, each with its own parameter id; any other
			    // channel throws before a query is sent.
			    if(channel == 1)
                {
				    MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SIGNAL_INFO_CH1, ref data);
                }
                else if (channel == 2)
                {
				    MyTransceiver.Commmands.GetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_SIGNAL_INFO_CH2, ref data);
			    }//else
			    else
                {
                    throw new System.Exception("SignalInfo: Wrong channel, valid channels are 1 to 2 (channel=" + channel.ToString() + ")");
                }
                if(data.Length != 30)
                {
                    throw new Exception("GetParam(TRXPAR_SIGNAL_INFO_CHx) did not return 30 bytes of data (rsp.length = " + data.Length.ToString() + ")");
                }
                if(data[0] == 0)
                {
                    SignalInfo.Ack = false;
                }
                else
                {
                    SignalInfo.Ack = true;
                }
                // Reply layout: byte 0 ack, 1 position, 2 value, 3-14 three 32-bit strengths,
                // 15-20 three 16-bit signed values for I, Q and spread, 21 length, and 22-29 two
                // 32-bit halves.
                SignalInfo.Position = data[1]; 
                SignalInfo.Value = data[2];
                SignalInfo.Strength = ToUInteger(data, 3);
                SignalInfo.NoiseStrength = ToUInteger(data, 7);
                SignalInfo.NoSignalStrength = ToUInteger(data, 11);
                SignalInfo.I = ToShort(data, 15);
                SignalInfo.Q = ToShort(data, 17);
                // The checked cast throws OverflowException if the decoded spread is negative.
                SignalInfo.PhaseAngleSpread = checked((UInt32)ToShort(data, 19));
                SignalInfo.Length = data[21];
                SignalInfo.FirstHalf = ToUInteger(data, 22);
                SignalInfo.SecondHalf = ToUInteger(data, 26);
                return SignalInfo;
            }//get
        }
    }
}
