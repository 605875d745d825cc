using System.IO;

namespace InfraStructureUtility
{
	/// <summary>
	/// CRC-16/CCITT (polynomial 0x1021, initial value 0xFFFF).
	/// </summary>
	public class CrcCalc
	{
		private static int Update(int crc, byte value)
		{
			crc ^= value << 8;
			for (int bit = 0; bit < 8; bit++)
				crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
			return crc;
		}

		/// <summary>
		/// The CRC of the stream from its position to its end; the stream is left at its end.
		/// </summary>
		public static int CCITT_crc(ref MemoryStream stream)
		{
			int crc = 0xFFFF;
			int value;
			while ((value = stream.ReadByte()) >= 0)
				crc = Update(crc, (byte)value);
			return crc;
		}

		/// <summary>
		/// The CRC of the first length bytes of buffer.
		/// </summary>
		public static int CalculateCRC(ref byte[] buffer, int length)
		{
			int crc = 0xFFFF;
			for (int i = 0; i < length; i++)
				crc = Update(crc, buffer[i]);
			return crc;
		}
	}
}
