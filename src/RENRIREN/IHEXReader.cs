/*
 * Parses an Intel HEX text file into a flat byte image that starts at address 0. ReadFile reads
 * the file line by line and checks each record's ':' start code and checksum. It then splits out
 * the byte count, address and record type. Type 04 records set a base that is added to later
 * addresses, and type 00 data is written into a buffer, with any gap before it filled with the
 * caller's fill byte. Types 01 and 05 are accepted but otherwise skipped, so reading continues to
 * the end of the file. The image is then padded to a multiple of 4 and trimmed to its used length,
 * and any parse problem ends the call through CreateError's exception.
 */
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace RENRIREN
{

	public class IHEXReader
	{
		public IHEXReader()
		{
		}

		/// <summary>
		/// Always throws, so the caller's statements after it never run for a bad line; the message
		/// carries the file name and the 1-based line number.
		/// </summary>
		private static void CreateError(string file, int line, string message)
		{
			throw new Exception("Parse of INTEL HEX file '" + file + "' failed on line " + Conversions.ToString(line) + ": " + message);
		}

		public static byte[] ReadFile(string file, byte fillByte)
		{
			int byteCount = 0;
			int address = 0;
			int recordType = 0;
			int lineNumber = 0;
			int baseAddress = 0;
			int currentAddress = -1;
			int pos = 0;
			// The buffer has a fixed size: data at an index of 131072 or more raises
			// IndexOutOfRangeException rather than a parse error.
			byte[] targetData = new byte[131072];
			using (StreamReader tr = new StreamReader(file))
			{
				string recordLine;

				do
				{
					recordLine = tr.ReadLine();
					checked
					{
						// lineNumber counts lines from 1 and is only used for error messages. It is
						// also incremented for the final null read.
						lineNumber += 1;
					}
					if (recordLine != null)
					{
						int startPos = 1;
						if (!Operators.CompareString(Strings.Mid(recordLine, startPos, 1), ":", false).Equals(0))
						{
							IHEXReader.CreateError(file, lineNumber, "Invalid start code.");
						}
						checked
						{
							startPos += 1;
						}
						// Checksum rule: all bytes after ':' including the checksum sum to 0
						// modulo 256, e.g. :0300300002337A1E gives 03+00+30+00+02+33+7A+1E =
						// 0x100, whose low byte is 0.
						ushort crc = 0;
						int lineLength = recordLine.Length;
						int ptr = 2;
						while (ptr <= lineLength)
						{
							byte Value = Conversions.ToByte("&H" + Strings.Mid(recordLine, ptr, 2));
							crc = (ushort)(crc + Value);
							crc = (ushort)(crc & 255);
							ptr = checked(ptr + 2);
						}
						if (crc != 0)
						{
							IHEXReader.CreateError(file, lineNumber, "CRC error.");
						}
						try
						{
							byteCount = Conversions.ToByte("&H" + Strings.Mid(recordLine, startPos, 2));
						}
						catch (Exception)
						{
							IHEXReader.CreateError(file, lineNumber, "Error reading byte count.");
						}
						checked
						{
							startPos += 2;
							try
							{
								// The four hex digits are the 16-bit offset, e.g. 1A2B is 6699,
								// which is then shifted by the current base.
								address = Conversions.ToInteger("&H0000" + Strings.Mid(recordLine, startPos, 4));
								address += baseAddress;
							}
							catch (Exception)
							{
								IHEXReader.CreateError(file, lineNumber, "Error reading address.");
							}
							startPos += 4;
							try
							{
								recordType = Conversions.ToByte("&H" + Strings.Mid(recordLine, startPos, 2));
							}
							catch (Exception)
							{
								IHEXReader.CreateError(file, lineNumber, "Error reading record type.");
							}
							startPos += 2;
							if (recordType != 0 & recordType != 1 & recordType != 4 & recordType != 5)
							{
								IHEXReader.CreateError(file, lineNumber, "Invalid record type, only 00, 01, 04 and 05 is supported.");
							}
							if (recordType == 4)
							{
								// Type 04 data carries the upper 16 address bits: 0001 becomes
								// 0x00010000 = 65536, the base for the records that follow.
								baseAddress = Conversions.ToInteger("&H" + Strings.Mid(recordLine, startPos, 4) + "0000");
								currentAddress = -1;
							}
							else if (recordType == 0)
							{
								byte[] bytes = new byte[byteCount];
								try
								{
									int last = byteCount - 1;
									int i = 0;
									while (i <= last)
									{
										bytes[i] = Conversions.ToByte("&H" + Strings.Mid(recordLine, startPos, 2));
										startPos += 2;
										i += 1;
									}
								}
								catch (Exception)
								{
									IHEXReader.CreateError(file, lineNumber, "Data error.");
								}
								// currentAddress is advanced but never read.
								if (currentAddress < 0)
								{
									currentAddress = address;
								}
								// Gaps up to the record address are filled with fillByte. Each record
								// is written at its own address, so records out of address order or
								// overlapping land where they belong; pos is the end of the image.
								while (pos < address)
								{
									targetData[pos] = fillByte;
									pos += 1;
									currentAddress += 1;
								}
								int lastIndex = byteCount - 1;
								for (int i = 0; i <= lastIndex; i += 1)
								{
									targetData[address + i] = bytes[i];
									currentAddress += 1;
								}
								// pos only grows, so a later record written below an earlier one
								// leaves the image length unchanged.
								pos = Math.Max(pos, address + byteCount);
							}
						}
					}
				}
				while (recordLine != null);
				// Pads to a 4-byte boundary, e.g. an image ending at 10 gets two fill bytes and
				// ends at 12.
				while (pos % 4 != 0)
				{
					targetData[pos] = fillByte;
					pos += 1;
					currentAddress += 1;
				}
				// Copies the first pos bytes into a new array of exactly that length; an empty
				// file yields a zero-length result.
				targetData = (byte[])Utils.CopyArray(targetData, new byte[pos]);
				tr.Close();
			}
			return targetData;
		}
	}
}
