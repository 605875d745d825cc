using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace InfraStructureUtility
{
	/// <summary>
	/// Byte, hex and Intel HEX helpers shared by the frames, the commands and the forms.
	/// </summary>
	public class Utility
	{
		/// <summary>
		/// Reads an Intel HEX file into one ArrayList per data record: the record's absolute
		/// address at [0], followed by its data bytes. Start address records (03 and 05) set
		/// startAddress. Extended segment (02) and linear (04) address records are applied.
		/// </summary>
		public static ArrayList ReadHexFile(string fileName, ref int startAddress)
		{
			var records = new ArrayList();
			int baseAddress = 0;
			int lineNo = 0;
			foreach (string rawLine in File.ReadAllLines(fileName))
			{
				lineNo += 1;
				string line = rawLine.Trim();
				if (line.Length == 0)
					continue;
				if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0)
					throw new Exception("Invalid Intel HEX record on line " + lineNo + " of '" + fileName + "'");
				var rec = new byte[line.Length / 2];
				for (int i = 0; i < rec.Length; i++)
					rec[i] = byte.Parse(line.Substring(1 + 2 * i, 2), NumberStyles.HexNumber);
				if (rec.Length != rec[0] + 5 || CalculateChecksum(ref rec, rec.Length) != 0)
					throw new Exception("Intel HEX checksum error on line " + lineNo + " of '" + fileName + "'");
				int address = (rec[1] << 8) | rec[2];
				switch (rec[3])
				{
					case 0:
						var record = new ArrayList();
						record.Add(baseAddress + address);
						for (int i = 0; i < rec[0]; i++)
							record.Add(rec[4 + i]);
						records.Add(record);
						break;
					case 1:
						return records;
					case 2:
						baseAddress = ((rec[4] << 8) | rec[5]) << 4;
						break;
					case 3:
						startAddress = (((rec[4] << 8) | rec[5]) << 4) + ((rec[6] << 8) | rec[7]);
						break;
					case 4:
						baseAddress = ((rec[4] << 8) | rec[5]) << 16;
						break;
					case 5:
						startAddress = (rec[4] << 24) | (rec[5] << 16) | (rec[6] << 8) | rec[7];
						break;
					default:
						throw new Exception("Invalid Intel HEX record type on line " + lineNo + " of '" + fileName + "'");
				}
			}
			return records;
		}

		/// <summary>Low byte first: 300 gives {0x2C, 0x01}.</summary>
		public static byte[] U16AsByteArray(int value)
		{
			return new byte[] { (byte)(value & 0xFF), (byte)((value >> 8) & 0xFF) };
		}

		/// <summary>Low byte first.</summary>
		public static byte[] U32AsByteArray(int value)
		{
			return new byte[] { (byte)(value & 0xFF), (byte)((value >> 8) & 0xFF), (byte)((value >> 16) & 0xFF), (byte)((value >> 24) & 0xFF) };
		}

		public static string ToBHex(byte value)
		{
			return value.ToString("X2");
		}

		public static string ToWHex(int value)
		{
			return value.ToString("X4");
		}

		public static string ToHexString(ref byte[] data)
		{
			var sb = new StringBuilder();
			foreach (byte b in data)
				sb.Append(b.ToString("X2"));
			return sb.ToString();
		}

		/// <summary>
		/// One character per byte (Latin-1, so 0xFF reads "ÿ"); with stopAtZero the text ends at the
		/// first 0x00.
		/// </summary>
		public static string ByteArrayToString(byte[] data, bool stopAtZero)
		{
			if (data == null)
				return "";
			int length = data.Length;
			if (stopAtZero)
			{
				int zero = Array.IndexOf(data, (byte)0);
				if (zero >= 0)
					length = zero;
			}
			return Encoding.GetEncoding("iso-8859-1").GetString(data, 0, length);
		}

		/// <summary>
		/// One byte per character (Latin-1), the inverse of ByteArrayToString.
		/// </summary>
		public static byte[] StringToByteArray(string text)
		{
			return Encoding.GetEncoding("iso-8859-1").GetBytes(text);
		}

		/// <summary>
		/// 8-bit wrapping sum of the first length bytes of buffer.
		/// </summary>
		public static byte CalculateChecksum(ref byte[] buffer, int length)
		{
			byte sum = 0;
			for (int i = 0; i < length; i++)
				sum = unchecked((byte)(sum + buffer[i]));
			return sum;
		}
	}
}
