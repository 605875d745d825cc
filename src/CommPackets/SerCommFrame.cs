/*
 * Wraps a BSFrame in a serial frame laid out as 0x02, 0x01, the data length, the data bytes, and a
 * one-byte checksum over everything before it. The checksum's position moves with Length, so
 * setting Length recomputes it. The BSFrame setter copies the inner frame's bytes in before
 * setting Length. The Create methods go the other way, parsing the data section into a request or
 * response frame.
 */
using System;
using System.Collections.Generic;
using InfraStructureUtility;

namespace CommPackets
{
	class SerCommFrame : CommFrame
	{

		public const int LEN_INDEX = 2;
		public const int DATA_INDEX = 3;
		private BSFrame moFrame;

		public bool VerifyChecksum()
		{
			byte checksum = this[ChecksumIndex];
			byte[] frameBuffer = this.FrameBuffer;
			// The checksum covers the bytes before ChecksumIndex.
			byte calculated = InfraStructureUtility.Utility.CalculateChecksum(ref frameBuffer, ChecksumIndex);
			return checksum == calculated;
		}

		private void UpdateChecksum()
		{
			byte[] frameBuffer = this.FrameBuffer;
			byte checksum = InfraStructureUtility.Utility.CalculateChecksum(ref frameBuffer, ChecksumIndex);
			this[ChecksumIndex] = checksum;
		}

		/// <summary>
		/// With Length 0, the checksum sits at index 3, right after the header.
		/// </summary>
		public SerCommFrame()
		{
			this[0] = 0x02;
			this[1] = 0x01;
			this[LEN_INDEX] = 0x00;
			UpdateChecksum();
		}

		public byte Length
		{
			get
			{
				return this[LEN_INDEX];
			}
			set
			{
				this[LEN_INDEX] = value;
				UpdateChecksum();
			}
		}

		private int ChecksumIndex
		{
			get
			{
				return DATA_INDEX + Length;
			}
		}

		public byte Checksum
		{
			get
			{
				return this[ChecksumIndex];
			}
			set
			{
				this[ChecksumIndex] = value;
			}
		}

		public BSFrame BSFrame
		{
			get
			{
				return moFrame;
			}
			set
			{
				moFrame = value;
				var frameBuffer = moFrame.AsByteBuffer();
				frameBuffer.CopyTo(this.FrameBuffer, DATA_INDEX);
				// Length is set after the copy so that the recomputed checksum covers the new
				// data; a 4-byte inner frame puts data at 3-6 and the checksum at 7.
				Length = (byte)frameBuffer.Length;
			}
		}

		public override byte[] AsByteBuffer()
		{
			// Returns the header, data and checksum only, such as 8 bytes for a 4-byte data
			// section.
			var buffer = new byte[ChecksumIndex + 1];
			for (int i = 0; i <= ChecksumIndex; ++i)
				buffer[i] = this[i];
			return buffer;
		}

		public BSResponseFrame CreateBSResponse()
		{
			// Copies the data plus the checksum byte, which reaches the parser after the data.
			var frmData = new byte[Length + 1];
			for (int i = 0; i <= Length; ++i)
				frmData[i] = this[DATA_INDEX + i];
			moFrame = BSResponseFrame.ParseFromByteArray(ref frmData);
			return (BSResponseFrame)moFrame;
		}

		public BSRequestFrame CreateBSRequest()
		{
			var frmData = new byte[Length + 1];
			for (int i = 0; i <= Length; ++i)
				frmData[i] = this[DATA_INDEX + i];
			moFrame = BSRequestFrame.ParseFromByteArray(ref frmData);
			return (BSRequestFrame)moFrame;
		}

		public override byte FrameID {
			get {
				// Byte 5 is offset 2 of the data section, where a BSFrame keeps its ID.
				return this[5];
			}
			set { this[5] = value; }
		}
	}
}
