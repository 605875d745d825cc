/*
 * Models one display packet and turns it into bytes. A packet is either raw bytes given as a hex
 * string, which AsByteBuffer returns unchanged, or a set of fields. AsByteBuffer lays those fields
 * out in the MCMI format when MCMI is true, and otherwise in the Pricer format with a trailing
 * CRC. The ID setter converts an ID string to four bytes held least significant first, and
 * IdInDataPos copies those bytes into PLData. AsHexString renders whichever buffer AsByteBuffer
 * picks, and Clone deep-copies through binary serialization, which needs the class and every field
 * type to be serializable.
 */
using System;
using InfraStructureUtility;
using Microsoft.VisualBasic;
using System.IO;

namespace CommPackets
{
	[Serializable()]
	public class GenericDisplayPacket : ICloneable
	{
		private string msID;
		private byte[] mbIDData;
		private byte[] mbPLXfield;
		private byte mbProtocol;
		private byte mbPLCommand;
		private byte mbPLLen;
		private byte[] mbPLData;
		private int mHoldOff;
		private bool mMCMI;
		private int mMCMIDataLength;
		private bool mAck;
		private bool mBroadcast;
		private string mName;
		private bool mBroadcastFrame;
		private int mIdInDataPos;
		private byte[] mFrameData;
		private bool mHasFrameData;
		private Collection mOptionalAcks;

		public GenericDisplayPacket()
		{
			// The defaults are protocol 0x84, command 180, a fresh four-byte ID and acks on;
			// MCMIDataLength is -1, so the MCMI layout refuses to build until a length is set.
			mbPLXfield = new byte[2];
			Name = "UNDEFINED";

			Protocol = 132; //0x84
			PLCommand = 180;
			PLLen = 0;
			IDData = new byte[4];
			this.set_PLXfield(0, 0);
			this.set_PLXfield(1, 0);
			mHoldOff = 0;
			mMCMI = false;
			mMCMIDataLength = -1;
			mAck = true;
			mBroadcast = false;
			mIdInDataPos = -1;
			mHasFrameData = false;
			mBroadcastFrame = false;
		}

		/// <summary>
		/// Each pair of hex digits becomes one byte, so "0A1B" gives {0x0A, 0x1B}; an odd length
		/// throws, and the field-based values stay unset.
		/// </summary>
		public GenericDisplayPacket(string hexStr)
		{
			mbPLXfield = new byte[2];
			if (!((hexStr.Length % 2 == 0)))
			{
				throw new Exception("hexStr.Length must be a multiple of 2");
			}

			int frameLength = hexStr.Length / 2; //Str length is 2x byte length
			mFrameData = new byte[frameLength]; 
			int i;
			for (i = 0; i <= frameLength - 1; i++)
			{
				mFrameData[i] = Convert.ToByte(hexStr.Substring(i * 2, 2), 16);
			}

			mHasFrameData = true;
			mBroadcastFrame = false;
		}

		public Object Clone()
		{
			Object objDeepCopy = null;

			try
			{
				MemoryStream oMemoryStream = new MemoryStream();
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter oBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

				oBinaryFormatter.Serialize(oMemoryStream, this);
				oMemoryStream.Position = 0;
				objDeepCopy = oBinaryFormatter.Deserialize(oMemoryStream);
				oMemoryStream.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return objDeepCopy;
		}

		public Collection OptionalAcks
		{
			get
			{
				return mOptionalAcks;
			}
			set
			{
				mOptionalAcks = value;
			}
		}

		public string ID
		{
			get
			{
				return msID;
			}
			set
			{
				// CreateId writes the value most significant byte first, and the loop reverses it
				// so that mbIDData[0] holds the least significant byte; a string length CreateId
				// doesn't handle leaves idVector as freshly allocated.
				byte[] idVector = new byte[4];
				CreateId(ref value, ref idVector);
				int i = 0;
				do
				{
					//stored in reverse order
					mbIDData[3 - i] = idVector[i];
					i = i + 1;
				} while (i <= 3);

				msID = value;
			}
		}

		/// <summary>
		/// Reads and writes the stored ID bytes directly, in the least-significant-first order the
		/// ID setter uses; the index must be 0 to 3.
		/// </summary>
		public byte this[byte index]
		{
			get
			{
				return mbIDData[index];
			}
			set
			{
				mbIDData[index] = value;
			}
		}

		/// <summary>
		/// Both directions copy the array, so callers can't change the stored ID through an array
		/// they passed in or got back.
		/// </summary>
		public byte[] IDData
		{
			get
			{
				return (byte[])mbIDData.Clone();
			}
			set
			{
				//The array must be fixed length
				if ((value.Length != 4))
				{
					throw new ArgumentException("Length of the supplied array must be 4");
				}

				mbIDData = (byte[])value.Clone();
			}
		}

		public byte Protocol
		{
			get
			{
				return mbProtocol;
			}
			set
			{
				mbProtocol = value;
			}
		}

		public byte PLCommand
		{
			get
			{
				return mbPLCommand;
			}
			set
			{
				mbPLCommand = value;
			}
		}

		public byte PLLen
		{
			get
			{
				return mbPLLen;
			}
			set
			{
				mbPLLen = value;
			}
		}
		public byte get_PLXfield(int index)
		{
			return mbPLXfield[index];
		}

		public void set_PLXfield(int index, byte value)
		{
			mbPLXfield[index] = value;
		}

		/// <summary>
		/// Copied both ways like IDData; replacing it drops any ID that PutIDinData copied in,
		/// until IdInDataPos is set again.
		/// </summary>
		public Byte[] PLData
		{
			get
			{
				if (mbPLData != null)
				{
					return (byte[])mbPLData.Clone();
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (value != null)
				{
					mbPLData = (byte[])value.Clone();
				}
				else
				{
					mbPLData = null;
				}
			}
		}

		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}

		public int HoldOff
		{
			get
			{
				return mHoldOff;
			}
			set
			{
				mHoldOff = value;
			}
		}

		public bool MCMI
		{
			get
			{
				return mMCMI;
			}
			set
			{
				mMCMI = value;
			}
		}

		public int MCMIDataLength
		{
			get
			{
				return mMCMIDataLength;
			}
			set
			{
				mMCMIDataLength = value;
			}
		}

		public bool Ack
		{
			get
			{
				return mAck;
			}
			set
			{
				mAck = value;
			}
		}

		public bool Broadcast
		{
			get
			{
				return mBroadcast;
			}
			set
			{
				mBroadcast = value;
			}
		}

		public int IdInDataPos
		{
			get { return mIdInDataPos; }
			// A negative position turns the copy off; a position of zero or more copies the ID at
			// once, so PLData must already hold at least position + 4 bytes.
			set
			{
				mIdInDataPos = value;

				if (mIdInDataPos >= 0)
				{
					PutIDinData();
				}
			}
		}

		/// <summary>
		/// Only 27- and 17-character strings are converted. Mid is 1-based, and Val reads the
		/// leading number of each slice. In a 27-character ID, characters 4-6 go above bit 23 and
		/// characters 7-13 are added, so 5 and 100 give 5 × 8388608 + 100 = 0x02800064, which is
		/// bytes 02 80 00 64.
		/// </summary>
		public static void CreateId(ref string idString, ref byte[] idVector)
		{
			long intPart;
			long fracPart;
			if (Strings.Len(idString) == 27)
			{
				//Dynamic
				long LW1 = (long)Math.Round(Conversion.Val(Strings.Mid(idString, 4, 3)));
				fracPart = (long)Math.Round(Conversion.Val(Strings.Mid(idString, 7, 7)));

				long retVal = (LW1 << 23) + fracPart;

				idVector[0] = (byte)((retVal >> 24) & 0x0ff);
				idVector[1] = (byte)((retVal >> 16) & 0x0ff);
				idVector[2] = (byte)((retVal >> 8) & 0x0ff);
				idVector[3] = (byte)(retVal & 0x0ff);
			}
			else if (Strings.Len(idString) == 17)
			{
				// Static
				intPart = (long)Math.Round(Conversion.Val(Strings.Mid(idString, 3, 5)));
				fracPart = (long)Math.Round(Conversion.Val(Strings.Mid(idString, 8, 5)));
				// Characters 3-7 form the high 16 bits and characters 8-12 the low 16, so 1 and 2
				// give 0x00010002; the byte masks below drop any bits above 32.
				long retVal = (intPart << 16) + fracPart;

				idVector[0] = (byte)((retVal >> 24) & 0x0ff);
				idVector[1] = (byte)((retVal >> 16) & 0x0ff);
				idVector[2] = (byte)((retVal >> 8) & 0x0ff);
				idVector[3] = (byte)(retVal & 0x0ff);
			}
		}

		/// <summary>
		/// Copies the stored ID, least significant byte first, into PLData at IdInDataPos to
		/// IdInDataPos + 3; PLData must be set and the position must not be negative.
		/// </summary>
		public void PutIDinData()
		{
			int i = 0;
			do
			{
				mbPLData[mIdInDataPos + i] = mbIDData[i];
				i = i + 1;
			} while (i <= 3);
		}

		/// <summary>
		/// Raw hex data takes precedence over the MCMI flag, and that array is returned itself
		/// rather than a copy.
		/// </summary>
		public Byte[] AsByteBuffer()
		{
			if (mHasFrameData)
			{
				return mFrameData;
			}
			else if (mMCMI)
			{
				return AsByteBuffer_MCMI();
			}
			else
			{
				return AsByteBuffer_Pricer();
			}
		}

		public Byte[] AsByteBuffer_MCMI()
		{
			int frameLength;

			// -1, the constructor's value, marks the length as unset.
			if (mMCMIDataLength < 0)
			{
				throw new Exception("AsByteBuffer_MCMI(): The MCMIDataLength must be set!");
			}

			//Calculate length of the buffer
			byte[] ret;
			if (mbPLData != null)
			{
				frameLength = 13 + mbPLData.Length; //13 response header
			}
			else
			{
				frameLength = 13; //13 response header
			}
			//Modulus MCMI frame size
			if (mbPLCommand != 0x96 && frameLength % 30 != 0)
			{
				// Rounds up to the next multiple of 30 except for command 0x96; for example, 13 +
				// 20 data bytes = 33 becomes 33 - 3 + 30 = 60, and the extra bytes stay zero.
				frameLength = frameLength - (frameLength % 30) + 30;
			}

			ret = new byte[frameLength];

			//Clear the buffer
			int i;
			for (i = 0; i <= frameLength - 1; i++)
			{
				ret[i] = 0;
			}
			// The MCMI header carries the ID most significant byte first, the reverse of the
			// Pricer layout; MCMIDataLength goes in big-endian at bytes 8-9, and data starts at
			// byte 13.
			ret[0] = mbIDData[3]; //Lucky Word
			ret[1] = mbIDData[2]; //Lucky Word
			ret[2] = mbIDData[1]; //Lucky Word
			ret[3] = mbIDData[0]; //Lucky Word
			ret[4] = 0; //Elapsed Seconds
			ret[5] = 0; //Elapsed Seconds
			ret[6] = 0; //Elapsed Seconds
			ret[7] = mbProtocol; //Cmd Proto
			ret[8] = (byte)((mMCMIDataLength >> 8) & 0x0ff); //Data Length
			ret[9] = (byte)(mMCMIDataLength & 0x0ff); //Data Length
			ret[10] = mbPLCommand; //Data Command
			ret[11] = 0; //Tranmit PDH
			ret[12] = mbPLLen; //PLLen

			//populate data, if any
			int j = 13;
			if (mbPLData != null)
			{
				int qj;
				for (qj = 0; qj <= mbPLData.Length - 1; qj++)
				{
					ret[j] = mbPLData[qj];
					j = j + 1;
				}
			}

			return ret;
		}

		public Byte[] AsByteBuffer_Pricer()
		{
			int frameLength;

			//Calculate length of the buffer
			byte[] ret;
			if (mbPLData != null)
			{
				// The length is nine header bytes plus two CRC bytes plus the data, so 3 data
				// bytes give 14: data at 9-11 and CRC at 12-13.
				frameLength = 11 + mbPLData.Length; //11 response header, 2 byte crc
			}
			else
			{
				frameLength = 11; //11 response header, 2 byte crc
			}

			ret = new byte[frameLength];
			ret[0] = mbProtocol;
			// ID bytes go out least significant first, as stored.
			ret[1] = mbIDData[0];
			ret[2] = mbIDData[1];
			ret[3] = mbIDData[2];
			ret[4] = mbIDData[3];
			ret[5] = mbPLCommand; //Data Command
			ret[6] = mbPLLen; //PLLen
			ret[7] = mbPLXfield[0];
			ret[8] = mbPLXfield[1];

			//populate data, if any
			if (mbPLData != null)
			{
				int qj;
				for (qj = 0; qj <= mbPLData.Length - 1; qj++)
				{
					ret[9 + qj] = mbPLData[qj];
				}
			}

			//Compute and insert the CRC
			int crc = CrcCalc.CalculateCRC(ref ret, frameLength - 2);
			// The CRC covers every byte before it and is stored low byte first.
			ret[frameLength - 2] = (byte)(crc & 0x0ff);
			ret[frameLength - 1] = (byte)(crc >> 8);

			return ret;
		}

		/// <summary>
		/// Conversion.Hex adds no leading zero, so single digits are padded; 0x0A becomes "0A".
		/// </summary>
		public string AsHexString()
		{
			string retStr = "";
			Byte[] data = this.AsByteBuffer();
			int i;
			for (i = 0; i <= data.Length - 1; i++)
			{
				string hexStr = Conversion.Hex(data[i]);
				if ((hexStr.Length < 2))
				{
					hexStr = "0" + hexStr;
				}
				retStr += hexStr;
			}

			return retStr;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
