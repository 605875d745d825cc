/*
 * Tests the component classes against a LoopbackDevice. In each test, the device's Answer function
 * builds the response frame for every request. Connect links a BaseStation to the device, and the
 * test then reads or sets a transceiver, beacon or station parameter. It checks both the decoded
 * value and the last request in the device's Requests list. Every device is disposed when its
 * using block ends, after the station has disconnected.
 */
using System;
using System.Linq;
using CommPackets;
using InfraStructureCmdRsp;
using InfraStructureComponent;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// Used as both the address and the port argument of AddTransceiver50/45 and AddBeacon, and
	/// expected back at offset 3 of each transceiver request.
	/// </summary>
	const byte Port = 3;

	static BaseStation Connect(LoopbackDevice device)
	{
		var bs = new BaseStation();
		bs.Commands.WaitForResponse = true;   // as Infrastructure.cs does before connecting
		bs.ConnectTo(device.Link());
		bs.CommandQueue.Timeout = 2000;
		return bs;
	}

	/// <summary>
	/// Offset 0 is the command, 1 a length, 2 the frame ID; in a transceiver request the port
	/// follows at 3 and the parameter ID at 4.
	/// </summary>
	static byte[] Sent(LoopbackDevice device)
	{
		return device.Requests.Last().AsByteBuffer();
	}

	[Fact]
	public void TrxParametersGoOutAndComeBackInTheirEncodings()
	{
		using (var device = new LoopbackDevice())
		{
			// Byte n holds the value n, so each decoded field shows which offset it reads: ppmDuty
			// 9 is the ninth byte, res24 the last.
			byte[] prot = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray();
			device.Answer = r =>
			{
				switch ((TRX_PARAM_ID)r.AsByteBuffer()[4])
				{
					case TRX_PARAM_ID.TRXPAR_IQOFFSET: return LoopbackDevice.Data(0xFF, 0x38, 0x00, 0x64);
					case TRX_PARAM_ID.TRXPAR_STAT12A: return LoopbackDevice.Data(0, 0, 0, 1, 0, 0, 1, 0, 1, 0, 0, 0);
					case TRX_PARAM_ID.TRXPAR_STAT12B: return LoopbackDevice.Data(0, 0, 0, 3, 0, 0, 0, 4);
					case TRX_PARAM_ID.TRXPAR_PROT: return LoopbackDevice.Data(prot);
					default: return new BSResponseFrame { Exception = 1 };
				}
			};
			var bs = Connect(device);
			bs.AddTransceiver50(Port, Port);
			var parameters = bs.Transceivers[0].Parameters;

			IQValue iq = parameters.IqOffset;
			// 0xFF38 read as a signed big-endian 16-bit value is 65336 - 65536 = -200, and 0x0064
			// is 100.
			Assert.Equal(new[] { -200, 100 }, new[] { iq.I, iq.Q });
			Assert.Equal(new byte[] { (byte)BS_COMMANDS.TD_GETTRXPAR, 2, device.Requests.Last().FrameID, Port, (byte)TRX_PARAM_ID.TRXPAR_IQOFFSET }, Sent(device));
			parameters.IqOffset = new IQValue { I = -200, Q = 100 };
			// Setting the decoded value sends the same four bytes back; length 6 counts the port,
			// the ID and the four data bytes, where the get above had 2.
			Assert.Equal(new byte[] { (byte)BS_COMMANDS.TD_SETTRXPAR, 6, device.Requests.Last().FrameID, Port, (byte)TRX_PARAM_ID.TRXPAR_IQOFFSET, 0xFF, 0x38, 0x00, 0x64 }, Sent(device));

			Stat12aValue stat = parameters.Stat12a;
			// Each count is a big-endian 32-bit word: 0,0,0,1 gives 1, 0,0,1,0 gives 256, 1,0,0,0
			// gives 0x1000000.
			Assert.Equal(new[] { 1, 256, 0x1000000 }, new[] { stat.nofRejAcksCode0Dis, stat.nofRejAcksCode1Dis, stat.nofRejAcksCode2Dis });
			Stat12bValue stat12b = parameters.Stat12b;
			Assert.Equal(new[] { 3, 4 }, new[] { stat12b.nofRejAcksCode3Dis, stat12b.nofRejAcksCode4Dis });

			PpmProtValueTRX value = parameters.Prot;
			Assert.Equal(new byte[] { 1, 9, 15, 21, 24 }, new[] { value.protId, value.ppmDuty, value.plPar.tx2Ack, value.plPar.scTx2Tx, value.plPar.res24 });
			parameters.Prot = value;
			// Writing the decoded structure back sends the same 24 bytes after the five header
			// bytes.
			Assert.Equal(prot, Sent(device).Skip(5));
			bs.Disconnect();
		}
	}

	[Fact]
	public void Trx50ReadsMemoryAtA24BitAddress()
	{
		using (var device = new LoopbackDevice { Answer = r => LoopbackDevice.Data(9, 8, 7) })
		{
			var bs = Connect(device);
			bs.AddTransceiver50(Port, Port);
			var trx = (Transceiver50)bs.Transceivers[0];

			// 0x7AF000 goes out big-endian over three bytes: 0x7A, 0xF0, 0x00.
			Assert.Equal(new byte[] { 9, 8, 7 }, trx.ReadMemory(Transceiver50.eTRX50MemType.RAM, 0x7AF000, 3));
			byte[] sent = Sent(device);
			Assert.Equal((byte)BS_COMMANDS.TD_TRXLOCCMD2, sent[0]);
			// address, port, command, memory type, 24-bit address, count, checksum
			Assert.Equal(new byte[] { Port, Port, (byte)TRX_COMMANDS.TRXCMD_READMEM, (byte)TRX_MEM_TYPE.TRX_MEM_RAM24, 0x7A, 0xF0, 0x00, 3 }, sent.Skip(3).Take(8));
			// The checksum is the low byte of the sum of the six bytes from the command through
			// the count; the (byte) cast drops the carry.
			Assert.Equal((byte)(sent.Skip(5).Take(6).Sum(b => b)), sent[11]);

			device.Answer = r => LoopbackDevice.Data(9, 8);
			// Two bytes answered for three requested make ReadMemory throw a plain Exception, the
			// exact type Assert.Throws checks.
			Assert.Throws<Exception>(() => trx.ReadMemory(Transceiver50.eTRX50MemType.RAM, 0, 3));
			bs.Disconnect();
		}
	}

	[Fact]
	public void ABroadcastToTheTransceiversOrBeaconsReturnsItsOneResponse()
	{
		using (var device = new LoopbackDevice { Answer = r => new BSResponseFrame { Exception = 2, DataBytes = new byte[] { 7 } } })
		{
			var bs = Connect(device);
			foreach (var responses in new[] { bs.Transceivers.SendCommand(new TRXGo { Broadcast = true }), bs.Beacons.SendCommand(new TRXGo { Broadcast = true }) })
			{
				TRXResponse response = Assert.Single(responses);
				Assert.Equal(2, response.Exception);
				Assert.Equal(new byte[] { 7 }, response.DataBytes);
			}
			bs.Disconnect();
		}
	}

	[Fact]
	public void Trx45ReadsTheWholeCoefficientAsOneNumber()
	{
		using (var device = new LoopbackDevice { Answer = r => LoopbackDevice.Data(0x80, 2, 3, 4, 5, 6, 7, 8) })
		{
			var bs = Connect(device);
			bs.AddTransceiver45(Port, Port);
			// The eight bytes form one big-endian unsigned value; the 0x80 top byte checks that
			// the high bit is kept rather than read as a sign.
			Assert.Equal(0x8002030405060708UL, ((Transceiver45)bs.Transceivers[0]).Parameters.CoeffAsU64);
			bs.Disconnect();
		}
	}

	[Fact]
	public void ABeaconWithoutAHardwareIdIsAnUnknownBb()
	{
		using (var device = new LoopbackDevice())
		{
			device.Answer = r => (TRX_PARAM_ID)r.AsByteBuffer()[4] == TRX_PARAM_ID.TRXPAR_TYPE ? LoopbackDevice.Data(1) : new BSResponseFrame();
			var bs = Connect(device);
			bs.AddBeacon(Port, Port);
			Assert.Equal("Unknown BB", ((Beacon)bs.Beacons[0]).Parameters[null]);
			bs.Disconnect();
		}
	}

	[Fact]
	public void BaseStationParametersSetTypeAndRoundTripTheHostname()
	{
		using (var device = new LoopbackDevice())
		{
			byte[] hostname = null;
			device.Answer = r =>
			{
				byte[] d = r.AsByteBuffer();
				// A station parameter ID sits at offset 3, one earlier than in a transceiver
				// request, as no port byte precedes it.
				switch ((BS_PARAMIDENUM)d[3])
				{
					case BS_PARAMIDENUM.TD_PAROPERSTATE: return LoopbackDevice.Data((byte)OPERSTATE_ENUM.OPER_APPLSTATE);
					case BS_PARAMIDENUM.TD_PARBSTYPE: return LoopbackDevice.Data((byte)eBSTYPE.BSE32, (byte)eBSGENERATION.IS3);
					case BS_PARAMIDENUM.TD_PARHOSTNAME:
						// The device keeps what a set sent and echoes it on the next get.
						if (d[0] == (byte)BS_COMMANDS.TD_SETPAR)
							hostname = d.Skip(4).ToArray();
						return LoopbackDevice.Data(hostname);
					case BS_PARAMIDENUM.TD_PARPPMPROT: return new BSResponseFrame();
					default: return new BSResponseFrame { Exception = (byte)Return_Exception.RETURN_BSBADPAR };
				}
			};
			var bs = Connect(device);
			Assert.Equal(eBSTYPE.UNKNOWN, bs.Type);

			Assert.Equal(OPERSTATE_ENUM.OPER_APPLSTATE, bs.Parameters.OperState);
			// Reading OperState also brought in the TD_PARBSTYPE answer, so the type went from
			// UNKNOWN to BSE32.
			Assert.Equal(eBSTYPE.BSE32, bs.Type);
			Assert.True((int)bs.Type >= 4);

			bs.Parameters.Hostname = "shelf-7";
			// The hostname goes out as its ASCII bytes plus a terminating zero, and reads back
			// without the zero.
			Assert.Equal(new byte[] { (byte)'s', (byte)'h', (byte)'e', (byte)'l', (byte)'f', (byte)'-', (byte)'7', 0 }, hostname);
			Assert.Equal("shelf-7", bs.Parameters.Hostname);

			bs.Parameters.PpmProt = BaseStationParameters.DefaultD1Protocol;
			// Length 25 with the protocol data; the set without a value below sends length 1, the
			// ID alone.
			Assert.Equal(new byte[] { (byte)BS_COMMANDS.TD_SETPAR, 25 }, Sent(device).Take(2));
			bs.Commands.SetParameter(BS_PARAMIDENUM.TD_PARPPMPROT);
			Assert.Equal(new byte[] { (byte)BS_COMMANDS.TD_SETPAR, 1 }, Sent(device).Take(2));
			// SwID gets the default RETURN_BSBADPAR exception frame, which surfaces as
			// InfraStructureException.
			Assert.Throws<InfraStructureException>(() => bs.Parameters.SwID);
			bs.Disconnect();
		}
	}
}
