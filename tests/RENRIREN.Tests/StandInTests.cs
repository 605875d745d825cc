using System.Linq;
using System.Net;
using InfraStructureCmdRsp;
using InfraStructureComponent;
using LowLevelComm;
using Xunit;

public class StandInTests
{
	[Fact]
	public void TheProgramConnectsScansAndSetsThroughTheStandIn()
	{
		var device = new StandIn.Station { SyslogPort = 0 };
		device.AddTrx("1:TRX45");
		device.AddTrx("3:TRX50");
		// Listening on port 0 lets the system pick a free port, which device.Port gives once Start
		// has run.
		device.Start(IPAddress.Loopback, 0);
		var bs = new BaseStation();
		bs.Commands.WaitForResponse = true;   // as Infrastructure.ConnectBS does
		bs.ConnectTo(new MoxaCommInterface { ServerName = "127.0.0.1", ServerPort = device.Port });

		Assert.Equal(OPERSTATE_ENUM.OPER_APPLSTATE, bs.Parameters.OperState);
		Assert.Equal(eBSTYPE.BSE3, bs.Type);
		Assert.StartsWith("HW_", bs.Parameters.HwID);
		// Characters 12 to 15 of the software ID hold a number, so SW_STANDIN__0180 yields 0180,
		// and 180 passes the minimum of 29.
		Assert.True(int.Parse(bs.Parameters.SwID.Substring(12, 4)) >= 29);

		bs.ScanForTransceiversReportProgress(null, null);
		// Ports 1 and 3 given to AddTrx come back zero-based as 0 and 2, and TRX45 is reported as
		// TRX40SE.
		Assert.Equal(new byte[] { 0, 2 }, bs.Transceivers.Cast<Transceiver>().Select(t => t.Port));
		Assert.Equal(new[] { "TRX40SE", "TRX50" }, bs.Transceivers.Cast<Transceiver>().Select(t => t.Parameters[null]));

		var trx = bs.Transceivers[1].Parameters;
		trx.TrshMult = 55;
		Assert.Equal(55, trx.TrshMult);
		bs.Parameters.Hostname = "shop-7";
		Assert.Equal("shop-7", bs.Parameters.Hostname);

		// The write goes through the collection's commands but the read goes through the second
		// transceiver alone, so the bytes must reach that transceiver.
		bs.Transceivers.Commands.WriteMem(TRX_MEM_TYPE.TRX_MEM_FWUPGRADE, 0xC000, new byte[] { 1, 2, 3 });
		var read = new byte[3];
		bs.Transceivers[1].Commmands.ReadMem(TRX_MEM_TYPE.TRX_MEM_FWUPGRADE, 0xC000, 3, ref read);
		Assert.Equal(new byte[] { 1, 2, 3 }, read);
		bs.Disconnect();
		device.Stop();
	}
}
