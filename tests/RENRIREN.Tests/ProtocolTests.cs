/*
 * Checks the communication layer and its helpers without the main window. It covers CommQueue
 * requests and time-outs through a LoopbackDevice, the IS2 transmit mask's wire bytes, Intel HEX
 * reading into records and into a flat image, and the CCITT CRC.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using CommPackets;
using InfraStructureUtility;
using LowLevelComm;
using Xunit;

public class ProtocolTests
{
	[Fact]
	public void RequestIsAnsweredAndMatchedById_AfterACorruptFrame()
	{
		using (var device = new LoopbackDevice())
		{
			// These bytes precede every answer, so each request meets one corrupt frame first; the
			// Exception handler counts them, which makes 3 for 3 requests.
			device.Raw = new byte[] { 0x02, 0x01, 0x01, 0x55, 0x00 };  // bad checksum
			// Reversing the request's buffer sends its bytes back in the answer; the test expects
			// data, ID, 1 and command, which is the request buffer in reverse order.
			device.Answer = r => { var d = r.AsByteBuffer(); Array.Reverse(d); return LoopbackDevice.Data(d); };
			var link = device.Link();
			link.Open();
			var queue = new CommQueue(link, new SerCommFrameParser());
			int corrupt = 0;
			queue.Exception += (v, d) => corrupt++;
			try
			{
				for (int n = 0; n < 3; n++)
				{
					var request = new BSRequestFrame { Command = (byte)BS_COMMANDS.TD_GETPAR };
					request.AddDataByte((byte)(10 + n));
					byte id = 0;
					// The queue hands back through id the frame ID it gave the request, and the
					// response must carry the same ID.
					var response = queue.EnqueueBSRequest(request, true, ref id);
					Assert.Equal(id, response.ResponseID);
					Assert.Equal((byte)BS_COMMANDS.TD_GETPAR, response.Response);
					Assert.Equal(Exceptions.None, response.Exception);
					Assert.Equal(new byte[] { (byte)(10 + n), id, 1, (byte)BS_COMMANDS.TD_GETPAR }, response.DataBytes);
					Assert.Equal(10 + n, response[0]);
				}
				Assert.Equal(3, corrupt);
			}
			finally
			{
				queue.Close();
				link.Close();
			}
		}
	}

	[Fact]
	public void UnansweredRequestTimesOut()
	{
		using (var device = new LoopbackDevice { Answer = r => null })
		{
			var link = device.Link();
			link.Open();
			// A 300 ms timeout makes the unanswered request fail quickly.
			var queue = new CommQueue(link, new SerCommFrameParser()) { Timeout = 300 };
			try
			{
				byte id = 0;
				var ex = Assert.Throws<QueueTimeoutException>(() => queue.EnqueueBSRequest(new BSRequestFrame(), true, ref id));
				Assert.Equal("Timeout", ex.Message);
			}
			finally
			{
				queue.Close();
				link.Close();
			}
		}
	}

	[Fact]
	public void Is2TxMaskClearsTheWireBitOfEachEnabledPort_ThroughEnableAsThroughTheIndexer()
	{
		var enabled = new BitArray(32);
		enabled[10] = true;
		var viaEnable = new InfraStructureCmdRsp.BSIrTxIS2Mask { Enable = enabled };
		var viaIndexer = new InfraStructureCmdRsp.BSIrTxIS2Mask();
		viaIndexer[10] = true;
		// Port 10 lies in byte 10 / 8 = 1 at bit 10 % 8 = 2. Clearing that bit leaves 0xFB, and
		// every other port's bit stays set. Skip(3) drops the three bytes before the mask in the
		// buffer.
		var wire = new byte[] { 0xFF, 0xFB, 0xFF, 0xFF };   // port 10 is byte 1, bit 2
		Assert.Equal(wire, viaEnable.AsBSRequestFrame.AsByteBuffer().Skip(3));
		Assert.Equal(wire, viaIndexer.AsBSRequestFrame.AsByteBuffer().Skip(3));
	}

	[Fact]
	public void ReadHexFileGivesRecordsAndStartAddress()
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, new[]
		{
			":020000040001F9",          // linear base 0x10000
			":0340000001020DAD",         // 3 bytes at 0x4000
			":0400000500014000B6",       // start address 0x14000
			":00000001FF"
		});
		int start = 0;
		ArrayList records = Utility.ReadHexFile(file, ref start);
		Assert.Equal(0x14000, start);
		var record = Assert.Single(records.ToArray());
		// A record lists its absolute address, then its data: base 0x10000 plus offset 0x4000
		// gives 0x14000.
		Assert.Equal(new object[] { 0x14000, (byte)1, (byte)2, (byte)0x0D }, ((ArrayList)record).ToArray());

		// The same data record with its checksum raised by one must make the reader throw.
		File.WriteAllLines(file, new[] { ":0340000001020DAE" });
		Assert.Throws<Exception>(() => Utility.ReadHexFile(file, ref start));
	}

	[Fact]
	public void HexImagePlacesEachRecordAtItsAddress()
	{
		string file = Path.GetTempFileName();
		// Two bytes at 4, then two at 0, then one at 5 over the first record.
		File.WriteAllLines(file, new[] { ":02000400AABB95", ":020000001122CB", ":01000500CC2E", ":00000001FF" });
		// Gaps take the fill byte 0xFF, and the third record overwrites 0xBB at address 5 with
		// 0xCC.
		Assert.Equal(new byte[] { 0x11, 0x22, 0xFF, 0xFF, 0xAA, 0xCC, 0xFF, 0xFF }, RENRIREN.IHEXReader.ReadFile(file, 0xFF));
		File.Delete(file);
	}

	[Fact]
	public void CcittCrcOfCheckString()
	{
		var stream = new MemoryStream(System.Text.Encoding.ASCII.GetBytes("xx123456789"));
		stream.Position = 2;
		// 0x29B1 is the standard CCITT check value for "123456789"; starting at position 2 shows
		// the CRC begins at the stream's current position and skips "xx".
		Assert.Equal(0x29B1, CrcCalc.CCITT_crc(ref stream));
		byte[] bytes = System.Text.Encoding.ASCII.GetBytes("123456789");
		Assert.Equal(0x29B1, CrcCalc.CalculateCRC(ref bytes, 9));
	}
}
