/*
 * Builds the base-station command that carries a 32-port IR transmit mask. Each port's flag is
 * held twice: in a BitArray for callers, where true means enabled, and in four wire bytes, where a
 * cleared bit means enabled and a set bit means masked. The indexer and the Enable setter update
 * both copies together. AsBSRequestFrame sends the four wire bytes after the command code.
 */
using InfraStructureCmdRsp;
using CommPackets;
using System;
using System.Collections;

namespace InfraStructureCmdRsp
{
	class BSIrTxIS2Mask : BSCommand
	{
		private const byte cmbMaskSize = 4;
		private BitArray mbitMask;
		private byte[] mbMask;


		/// <summary>
		/// Look if the specified port is masked or not. Returns True if the specified port is enabled, False otherwise. </summary>
		/// <param name="port">Port to check. Valid values are 0 - 31</param>
		/// <returns>True if the specified port is enabled</returns>
		public bool this[int port] {
			get { return mbitMask.Get(port); }
			set {
				mbitMask.Set(port,value);
				// Port 10 maps to byte 1, bit 2, so bitvalue is 4; ports 0-7 live in byte 0.
				int nByteIndex = port / 8;
				int nBitIndex = port - (nByteIndex * 8);
				byte bitvalue = System.Convert.ToByte(System.Math.Round(System.Math.Pow(2, nBitIndex)));

				// The wire byte is the inverse of the BitArray, so enabling a port clears its bit
				// and disabling it sets the bit.
				if (value) {
					mbMask[nByteIndex] = Convert.ToByte(mbMask[nByteIndex] & ~bitvalue);
				} else {
					mbMask[nByteIndex] = Convert.ToByte(mbMask[nByteIndex] | bitvalue);
				}
			}
		}

		public BitArray Enable {
			get {
				return mbitMask;
			}
			set {
				// Keeps the caller's BitArray object itself, then rewrites all 32 wire bits from
				// it; an array shorter than 32 bits makes Get throw ArgumentOutOfRangeException.
				mbitMask = value;
				for (int i = 0; i <= 31; i++) {
					bool blnEnable = mbitMask.Get(i);
					int nByteIndex = i / 8;
					int nBitIndex = i - (nByteIndex * 8);
					byte bitvalue = System.Convert.ToByte(System.Math.Round(System.Math.Pow(2, nBitIndex)));

					if (blnEnable) {
						mbMask[nByteIndex] = Convert.ToByte(mbMask[nByteIndex] & ~bitvalue);
					} else if (!blnEnable) {
						mbMask[nByteIndex] = Convert.ToByte(mbMask[nByteIndex] | bitvalue);
					}
				}
			}
		}

		public override CommPackets.BS_COMMANDS Command {
			get { return CommPackets.BS_COMMANDS.TD_IRTXMASK; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame oFrame = new CommPackets.BSRequestFrame();

				oFrame.Command = (byte)this.Command;

				// Byte 0 (ports 0-7) is sent first and byte 3 (ports 24-31) last.
				for (int i = 0; i <= 3; i++) {
					oFrame.AddDataByte(mbMask[i]);
				}

				return oFrame;
			}
		}

		public BSIrTxIS2Mask()
		{
			// Starts with every port flagged true in the BitArray and every wire byte at 0xff.
			mbitMask = new BitArray(32, true);
			mbMask = new byte[] { 0xff, 0xff, 0xff, 0xff };
		}
	}
}
