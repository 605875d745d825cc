using System.Linq;
using System.Windows.Forms;
using RENRIREN;
using Xunit;

[Collection("App")]
public class ShellTests
{
	readonly App app;

	public ShellTests(App app)
	{
		this.app = app;
	}

	[Fact]
	public void TheMainWindowConnectsToTheStandInAndListsItsTransceivers()
	{
		app.Connect("1:TRX45,3:TRX50");
		var main = App.Main;
		Assert.Equal("Disconnect", app.Run(() => main.btnBaseStationConnect.Text));
		Assert.Equal("HW_STANDIN_BSE3", app.Run(() => main.txtBsHwid.Text));
		Assert.Equal("SW_STANDIN__0180", app.Run(() => main.txtBsSwid.Text));
		Assert.Equal("BSE3", app.Run(() => main.txtBsType.Text));
		Assert.Equal("standin-" + app.Device.Port, app.Run(() => main.txtBsHostname.Text));
		// Cell 0 holds the port and cell 14 the type, and the TRX45 given for port 1 is expected
		// to show as TRX40SE.
		var rows = app.Run(() => Common.mTransceiversForm.dgvTrx.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[14].Value).ToArray());
		Assert.Equal(new[] { "1 TRX40SE", "3 TRX50" }, rows);
	}
}
