using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using RENRIREN;
using Xunit;

/// <summary>Jobs from the main window, part 1: each drives the window's own handlers against the stand-in.</summary>
[Collection("App")]
public class Jobs7Tests
{
	readonly App app;
	static frmMain Main => App.Main;
	/// <summary>
	/// Reaches the protected and private WinForms members that these tests call through reflection.
	/// </summary>
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

	public Jobs7Tests(App app)
	{
		this.app = app;
	}

	/// <summary>
	/// txtConnectionStatus gathers every message, so tests check it with Contains; the status bar
	/// holds only the latest line.
	/// </summary>
	string Status => app.Run(() => Main.txtConnectionStatus.Text);
	string StatusBar => app.Run(() => Main.StatusBar.Text);

	/// <summary>Types into the connection box and presses Enter.</summary>
	void Type(string connection) => app.Run(() =>
	{
		Main.cbBsConnection.Text = connection;
		// OnKeyPress is protected, so it is invoked by reflection; the carriage return is the
		// Enter that starts the connect.
		typeof(Control).GetMethod("OnKeyPress", Hidden).Invoke(Main.cbBsConnection, new object[] { new KeyPressEventArgs('\r') });
	});

	/// <summary>A stand-in of its own (syslog to UDP 514 unless off), typed into the window.</summary>
	string Start(StandIn.Station device, string trx)
	{
		app.Disconnect();
		app.Device = device;
		device.AddTrx(trx);
		device.Start(IPAddress.Loopback, 0);
		return "127.0.0.1:" + device.Port;
	}

	T Open<T>(ToolStripItem item) where T : Form
	{
		// Begin, not Run: a form shown with ShowDialog would keep Run from returning until it
		// closed.
		app.Begin(item.PerformClick);
		return App.WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault());
	}

	string Refused(Button button)
	{
		// The click ends in a message box, which this thread answers while the handler waits on
		// the UI thread.
		app.Begin(button.PerformClick);
		return App.AnswerMessageBox();
	}

	/// <summary>
	/// Joins the given columns of one row of the transceiver grid with "|"; Cells(1, 8, 9) gives
	/// for example "Disabled|Disabled".
	/// </summary>
	string Cells(int row, params int[] columns) => app.Run(() => string.Join("|", columns.Select(c => Common.mTransceiversForm.dgvTrx[c, row].Value)));

	/// <summary>
	/// Single fails the test unless exactly one log file for this port is in the logs folder beside
	/// the program.
	/// </summary>
	static string Log(int port) => File.ReadAllText(Directory.GetFiles(RENRIREN.My.MyProject.Application.Info.DirectoryPath + "/logs", "*_127.0.0.1_" + port + ".log").Single());

	[Fact]
	public void ConnectsOverTcpLogsItAndEndsInItsOwnMessages()
	{
		app.Connect("1:TRX45");
		int port = app.Device.Port;
		Assert.Equal("127.0.0.1:" + port, app.Run(() => Main.txtBsConnection.Text));
		Assert.Equal("Infrastructure scan completed...", StatusBar);
		app.Disconnect();
		Assert.Equal("Disconnected...", StatusBar);
		Assert.Contains("OPERSTATE = APP", Log(port));
		Assert.Contains("Disconnected...", Log(port));

		// The octet 300 is out of range, so the attempt ends in a connect exception.
		Type("10.1.2.300");
		Assert.StartsWith("Connect exception: ", StatusBar);
		Type("127.0.0.1:95x");
		Assert.Equal("Connect exception: Port is not a numeric value!", StatusBar);
		Type("127.0.0.1:" + port);
		Assert.Equal("Exception: Connection refused", StatusBar);
		Assert.Equal("Connect", app.Run(() => Main.btnBaseStationConnect.Text));
	}

	[Fact]
	public void BootsTheStationAndItsTransceiversFromTheHexFilesBesideTheExe()
	{
		// The hex files are looked for under Resources/HexFiles beside the executable; the whole
		// Resources folder is removed again in finally.
		string dir = Path.Combine(Application.StartupPath, "Resources", "HexFiles");
		// Boot mode on both the station and its transceiver makes the connect load firmware from
		// files: a station file, then a transceiver file.
		string at = Start(new StandIn.Station { Type = InfraStructureComponent.eBSTYPE.NTRX, Boot = true, SyslogPort = 0 }, "1:TRX40:boot");
		Directory.CreateDirectory(dir);
		try
		{
			// Each attempt gets one step further as one more file is written: first the station
			// file is missing, then the transceiver file.
			Type(at);
			Assert.Contains("Connect exception: Could not find file \"" + Path.Combine(dir, "trxd3_s.hex") + "\"", Status);
			File.WriteAllLines(Path.Combine(dir, "trxd3_s.hex"), new[] { ":10400000000102030405060708090A0B0C0D0E0F38", ":044010001011121366", ":00000001FF" });
			Type(at);
			Assert.Contains("Download complete", Status);
			Assert.Contains("Base station initializing complete...", Status);
			Assert.Contains("Connect exception: Could not find file \"" + Path.Combine(dir, "trxc3.hex") + "\"", Status);
			File.WriteAllLines(Path.Combine(dir, "trxc3.hex"), new[] { ":08800000112233445566778814", ":00000001FF" });
			Type(at);
			Assert.Contains("Booting transceivers...", Status);
			Assert.Contains("Infrastructure scan completed...", Status);
			Assert.True(app.Device.Transceivers[0].Running);
		}
		finally
		{
			Directory.Delete(Path.Combine(Application.StartupPath, "Resources"), true);
		}
	}

	[Fact]
	public void ConnectsOverASerialLineThroughAPty()
	{
		app.Connect("1:TRX45");
		app.Run(Main.btnBaseStationConnect.PerformClick);
		// The run preloads stubs/ModemLines, without which Mono cannot open a pty.
		var socat = Process.Start("socat", "pty,link=" + Path.GetFullPath("COM7") + ",raw,echo=0 tcp:127.0.0.1:" + app.Device.Port);
		try
		{
			// socat creates the link on its own, so the test waits for it before typing the name.
			App.WaitFor(() => File.Exists("COM7"));
			Type("COM7");
			Assert.Contains("Trying to connect on COM7 ...", Status);
			Assert.Equal("Infrastructure scan completed...", StatusBar);
			Assert.Equal("COM7", app.Run(() => Main.txtBsConnection.Text));
			app.Run(Main.btnBaseStationConnect.PerformClick);
		}
		finally
		{
			socat.Kill();
			File.Delete("COM7");
		}
	}

	[Fact]
	public void RebootDropsTheLinkAndReconnects()
	{
		app.Connect("1:TRX45", "NTRX");
		// Run returns once the handler has finished; by then the link has dropped and come back,
		// as the log shows.
		app.Run(Main.btnBaseStationReboot.PerformClick);
		string log = Log(app.Device.Port);
		Assert.Contains("Resetting base station...", log);
		Assert.Contains("Base station restarting...", log.Substring(log.IndexOf("Disconnected...")));
		// Splitting on the message and subtracting one counts its occurrences: "a X b X c" gives 3
		// parts, so 2 scans, before and after the restart.
		Assert.Equal(2, log.Split(new[] { "Infrastructure scan completed..." }, StringSplitOptions.None).Length - 1);
		Assert.Equal("Disconnect", app.Run(() => Main.btnBaseStationConnect.Text));
	}

	[Fact]
	public void RescanListsTheSavedAddressAndTheSerialPorts()
	{
		app.Connect("1:TRX45");
		string at = "127.0.0.1:" + app.Device.Port;
		app.Run(Main.btnBaseStationConnect.PerformClick);
		app.Run(() => Main.cbBsConnection.Items.Clear());
		app.Run(Main.RescanCOMPortsToolStripMenuItem.PerformClick);
		var ports = RENRIREN.My.MyProject.Computer.Ports.SerialPortNames.OrderBy(n => n, StringComparer.Ordinal);
		// The saved address comes first, then the serial port names in ordinal order.
		Assert.Equal(new[] { at }.Concat(ports), app.Run(() => Main.cbBsConnection.Items.Cast<string>().ToArray()));
		app.Run(() => Main.cbBsConnection.SelectedIndex = 0);
		app.Run(Main.btnBaseStationConnect.PerformClick);
		Assert.Equal(at, app.Run(() => Main.txtBsConnection.Text));
	}

	[Fact]
	public void BaseStationMenuSetsHostnameServerAddressAndUtrxSettings()
	{
		app.Connect("1:TRX45");
		var host = Open<frmSetHostname>(Main.SetHostnameToolStripMenuItem);
		app.Run(host.btnGet.PerformClick);
		Assert.Equal("standin-" + app.Device.Port, app.Run(() => host.txtGet.Text));
		app.Run(() => host.txtSet.Text = "shop 7");
		// A space is refused here and a leading hyphen below, each with a message box.
		Assert.Equal("Invalid character in hostname!", Refused(host.btnSet));
		app.Run(() => host.txtSet.Text = "-shop7");
		Assert.Equal("Hostname can not start with hyphen!", Refused(host.btnSet));
		app.Run(() => { host.txtSet.Text = "shop-7"; host.btnSet.PerformClick(); host.btnGet.PerformClick(); });
		Assert.Equal("shop-7", app.Run(() => host.txtGet.Text));
		app.Run(host.Close);
		// Closing the dialog carries the new hostname into the main window.
		Assert.Equal("shop-7", app.Run(() => Main.txtBsHostname.Text));

		app.Connect("1:TRX45", "BSE32_KERNEL414");
		var server = Open<frmSetServerAddress>(Main.SetServerAddressToolStripMenuItem);
		app.Run(() => server.txtBox.Text = "fw.example");
		Assert.Equal("Server address does not contain a colon!", Refused(server.btnSet));
		app.Run(() => server.txtBox.Text = "fw:example:80");
		Assert.Equal("Server address contains more than one colon!", Refused(server.btnSet));
		app.Run(() => server.txtBox.Text = "fw_example:80");
		Assert.Equal("Invalid character in server address!", Refused(server.btnSet));
		app.Run(() => { server.txtBox.Text = "fw.example:8080"; server.btnSet.PerformClick(); server.txtBox.Text = ""; server.btnGet.PerformClick(); });
		Assert.Equal("fw.example:8080", app.Run(() => server.txtBox.Text));
		app.Run(server.Close);

		app.Connect("1:TRX50", "UTRX");
		var ip = Open<frmIpSettings>(Main.IPSettingsToolStripMenuItem);
		app.Run(() => { ip.cbStatic.Checked = true; ip.txtInterval.Text = "120"; ip.txtIpAddress.Text = "10.9.8.300"; ip.txtSubmask.Text = "255.255.0.0"; ip.txtGateway.Text = "10.9.0.1"; });
		Assert.Equal("An invalid IP address was specified.", Refused(ip.btnSet));
		// The handler sets this status only after its message box closes, so the test polls for
		// it.
		App.WaitFor(() => app.Run(() => ip.StatusBar.Text) == "Failed to set IP settings!");
		app.Run(() => { ip.txtIpAddress.Text = "10.9.8.7"; ip.btnSet.PerformClick(); });
		app.Run(ip.Close);
		// Mono runs an Invoke inside the dialog's wait for a message and leaves the dialog's loop
		// only after the next message: reopened before that, ShowDialog throws.
		App.WaitFor(() => !app.Run(() => ip.Modal));
		ip = Open<frmIpSettings>(Main.IPSettingsToolStripMenuItem);
		app.Run(ip.btnGet.PerformClick);
		Assert.Equal("True 120 10.9.8.7 255.255.0.0 10.9.0.1", app.Run(() => string.Join(" ", ip.cbStatic.Checked, ip.txtInterval.Text, ip.txtIpAddress.Text, ip.txtSubmask.Text, ip.txtGateway.Text)));
		app.Run(ip.Close);
		var ap = Open<frmApSettings>(Main.APSettingsToolStripMenuItem);
		// The get runs through Begin; the Run below queues behind it on the same UI thread and so
		// reads the filled-in fields.
		app.Begin(ap.btnGet.PerformClick);
		Assert.Equal("standin-" + app.Device.Port + "//Get AP settings OK!", app.Run(() => ap.txtSsid.Text + "/" + ap.txtPassphrase.Text + "/" + ap.StatusBar.Text));
		app.Run(() => { ap.txtSsid.Text = "shelf-net"; ap.txtPassphrase.Text = "s3cret pass"; ap.btnSet.PerformClick(); ap.txtSsid.Text = ap.txtPassphrase.Text = ""; ap.btnGet.PerformClick(); });
		Assert.Equal("shelf-net/s3cret pass/Get AP settings OK!", app.Run(() => ap.txtSsid.Text + "/" + ap.txtPassphrase.Text + "/" + ap.StatusBar.Text));
		app.Run(ap.Close);
	}

	[Fact]
	public void ShortOrOddSoftwareIdStillSetsTheConnectedState()
	{
		// A default station with a short software ID and a BSE32 with an ID of another form; both
		// must reach READY.
		foreach (var device in new[] { new StandIn.Station { SwId = "SW_OLD" }, new StandIn.Station { Type = InfraStructureComponent.eBSTYPE.BSE32, SwId = "SW_STANDIN__R1.2" } })
		{
			device.SyslogPort = 0;
			Type(Start(device, "1:TRX45"));
			Assert.Equal("Infrastructure scan completed...", StatusBar);
			// The hardware ID shows in the hostname box, the hostname menu is off, firmware
			// upgrade is on and the status is READY.
			Assert.Equal("HW_STANDIN_" + device.Type + "|False|True|READY", app.Run(() => Main.txtBsHostname.Text + "|" + Main.SetHostnameToolStripMenuItem.Enabled + "|" + Common.mFwUpgrade.Enabled + "|" + Common.mStatus));
		}
	}

	[Fact]
	public void SyslogChangedIpDisconnectsAndTheNextConnectListensAgain()
	{
		// SyslogPort keeps its default here, so the connect starts the program's syslog listener.
		string at = Start(new StandIn.Station { Type = InfraStructureComponent.eBSTYPE.UTRX }, "1:TRX50");
		Type(at);
		Assert.Contains("Syslog listener thread started...", Status);
		var ip = Open<frmIpSettings>(Main.IPSettingsToolStripMenuItem);
		// Setting a static address ends in a message box naming the new IP, and the program
		// disconnects.
		app.Run(() => { ip.btnGet.PerformClick(); ip.cbStatic.Checked = true; ip.txtIpAddress.Text = "10.9.8.7"; ip.btnSet.PerformClick(); });
		const string lost = "Lost connection with base station. Base station got new connection from IP address 10.9.8.7.";
		Assert.Equal(lost, App.AnswerMessageBox());
		App.WaitFor(() => StatusBar == "Disconnected...");
		app.Run(ip.Close);
		Type(at);
		Assert.Contains("Syslog listener thread started...", Status);
		// The second connect starts a listener without reporting another still running, so the
		// first stopped on the disconnect.
		Assert.DoesNotContain("Another syslog listener", Status);
	}

	[Fact]
	public void Trx50ModesShowInTheTableAfterTheirRefresh()
	{
		app.Connect("1:TRX45,3:TRX50");
		// Row 0 is the TRX45 on port 1 and row 1 the TRX50 on port 3; columns 8 and 9 follow the
		// C3 and old DM mode menu items, and the TRX45 shows n/a in both.
		Assert.Equal("Disabled|Disabled", Cells(1, 8, 9));
		app.Run(Main.EnableC3ModeToolStripMenuItem.PerformClick);
		Assert.Equal("Enabled|Disabled", Cells(1, 8, 9));
		app.Run(Main.EnableOldDmModeToolStripMenuItem.PerformClick);
		Assert.Equal("Enabled|Enabled", Cells(1, 8, 9));
		app.Run(Main.DisableC3ModeToolStripMenuItem.PerformClick);
		app.Run(Main.DisableOldDmModeToolStripMenuItem.PerformClick);
		Assert.Equal("Disabled|Disabled", Cells(1, 8, 9));
		Assert.Equal("n/a|n/a", Cells(0, 8, 9));
	}

	[Fact]
	public void TransceiverTableViewsDetailsAndMultipliers()
	{
		app.Connect("1:TRX45,3:TRX50");
		var form = Common.mTransceiversForm;
		string Visible() => app.Run(() => string.Join(",", form.dgvTrx.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index)));
		app.Run(() => form.rbThresholds.Checked = true);
		// Columns 0, 1, 14 and 15 show in every view; rbAll shows all 16, from 0 to 15.
		Assert.Equal("0,1,5,6,7,14,15", Visible());
		app.Run(() => form.rbTRX50Params.Checked = true);
		Assert.Equal("0,1,8,9,10,11,14,15", Visible());
		app.Run(() => form.rbAll.Checked = true);
		Assert.Equal(string.Join(",", Enumerable.Range(0, 16)), Visible());
		app.Run(() => form.rbGeneral.Checked = true);
		Assert.Equal("0,1,2,3,4,14,15", Visible());

		// Sorted by port, highest first, as a click on its header does: rows no longer follow the scan.
		app.Run(() => form.dgvTrx.Sort(form.dgvTrx.Columns[0], System.ComponentModel.ListSortDirection.Descending));
		string Rows() => Cells(0, 0, 6, 10, 11) + " / " + Cells(1, 0, 6, 10, 11);
		// After the descending sort, row 0 is port 3 (the TRX50) and row 1 is port 1 (the TRX45).
		Assert.Equal("3|n/a|4.1|8 / 1|40|n/a|n/a", Rows());
		// Each row gets a refused multiplier, then an accepted one: the TRX45 refuses 300 and
		// takes 55, the TRX50 refuses 16 and takes 9.
		foreach (var (row, wrong, right) in new[] { (1, "300", "55"), (0, "16", "9") })
		{
			// OnCellClick is protected; a click on column 15 opens the details dialog, through
			// Begin as it may be modal.
			app.Begin(() => typeof(DataGridView).GetMethod("OnCellClick", Hidden).Invoke(form.dgvTrx, new object[] { new DataGridViewCellEventArgs(15, row) }));
			var details = App.WaitFor(() => Application.OpenForms.OfType<frmTrxDetails>().FirstOrDefault());
			// The title names the port from column 0 of the same row, which checks that the dialog
			// opened for the sorted row.
			Assert.Equal("Transceiver parameters (port " + Cells(row, 0) + ")", app.Run(() => details.Text));
			app.Run(() => { details.txtMultiplier.Text = wrong; details.btnSetMultiplier.PerformClick(); });
			Assert.StartsWith("Multiplier must be a numeric value", app.Run(() => details.StatusBar.Text));
			app.Run(() => { details.txtMultiplier.Text = right; details.btnSetMultiplier.PerformClick(); details.Close(); });
		}
		// The TRX45's multiplier shows in column 6 (40 became 55) and the TRX50's in column 11 (8
		// became 9); the refresh below keeps both and the sort.
		Assert.Equal("3|n/a|4.1|9 / 1|55|n/a|n/a", Rows());
		app.Run(form.btnTrxRefreshTable.PerformClick);
		Assert.Equal("3|n/a|4.1|9 / 1|55|n/a|n/a", Rows());
	}

	[Fact]
	public void ATransceiverThatAnswersOnlyAfterTheGoGetsARowOfItsOwn()
	{
		// The TRX45 on port 3 is present from the start; Start then adds the TRX50 on port 1 in
		// boot mode.
		var device = new StandIn.Station { SyslogPort = 0 };
		device.AddTrx("3:TRX45");
		string at = Start(device, "1:TRX50:boot");
		// The TRX on port 2 joins once the go has started the one in boot: the scan after the
		// go finds it, the scan before did not.
		var typed = app.Begin(() => Type(at));
		Assert.True(System.Threading.SpinWait.SpinUntil(() => device.Transceivers[0].Running, 20000));
		// The add is made under the station's lock, since the connect is in progress on other
		// threads.
		lock (device)
			device.AddTrx("2:TRX45");
		Main.EndInvoke(typed);
		Assert.Equal("Infrastructure scan completed...", StatusBar);
		// Ports 1, 3 and the late 2 each have a row; sorting makes the check independent of the
		// grid's order.
		Assert.Equal("1,2,3", app.Run(() => string.Join(",", Common.mTransceiversForm.dgvTrx.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).OrderBy(p => p))));
	}

	[Fact]
	public void HardwareStatusBitsSixAndSevenShowAsAFault()
	{
		string at = Start(new StandIn.Station { SyslogPort = 0 }, "1:TRX45");
		app.Device.Transceivers[0].Command(CommPackets.TRX_COMMANDS.TRXCMD_SETPARAM, new byte[] { (byte)InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWSTATUS, 0x40 });
		Type(at);
		Assert.Equal("Unknown fault", Cells(0, 12));
	}

	[Fact]
	public void ProtocolChosenOnceConnectedReachesTheSendMode()
	{
		app.Disconnect();
		// The protocol menu is disabled while no station is connected.
		Assert.False(app.Run(() => Main.PPM16ToolStripMenuItem.Enabled));
		app.Run(() => Main.txtBsName.Text = "North 1");   // the test's report asks for it
		app.Connect("1:TRX45");
		app.Run(Main.PPM16ToolStripMenuItem.PerformClick);
		Assert.Equal("False True False", app.Run(() => string.Join(" ", Main.PPM4ToolStripMenuItem.Checked, Main.PPM16ToolStripMenuItem.Checked, Main.MCMIToolStripMenuItem.Checked)));
		app.Run(() => { Main.tabTrxAndConn.SelectedTab = Main.tabFAT; Main.cbTrx[0].Checked = true; Main.txtFATframesToSend.Text = "100"; Main.btnFalseAckTest.PerformClick(); });
		App.WaitFor(() => Status.Contains("False ACK test running in PP16 mode..."));
		// The menu choice reached the command layer's send mode.
		Assert.Equal(InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP16, Common.mInfra.mBasestation.Commands.ProtocolSendMode);
		// The 100-frame test must end before the next test starts; the name is then cleared so
		// later tests start without it.
		App.WaitFor(() => Common.mStatus == Common.App_Status.READY, 60);
		app.Run(() => Main.txtBsName.Text = "");
	}

	[Fact]
	public void TestReportUnderTheChosenRootAboutBoxAndUserManual()
	{
		string root = Path.Combine(Path.GetTempPath(), "renriren-reports-" + Guid.NewGuid());
		Directory.CreateDirectory(root);
		try
		{
			app.Disconnect();
			app.Run(() => Main.txtBsName.Text = "North 1");
			// Begin, as the menu item opens a modal folder browser, which is found by its title.
			app.Begin(Main.SetReportsRootDirectoryToolStripMenuItem.PerformClick);
			var browser = App.WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Browse For Folder"));
			app.Run(() => { Main.ReportsRootDialog.SelectedPath = root; browser.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick(); });
			// The chosen root is stored with a backslash appended.
			App.WaitFor(() => RENRIREN.My.MySettingsProperty.Settings.ReportRootDir == root + "\\");

			app.Connect("1:TRX45");
			app.Begin(Main.ViewTestReportToolStripMenuItem.PerformClick);
			// Mono opens a PDF only through a desktop viewer (xdg-open), which is not here.
			Assert.Equal("View test report exception: Access denied", App.AnswerMessageBox());
			// The report lands in a folder named after the store entered in the fixture's user
			// dialog, and its file name ends in the station name.
			string pdf = Directory.GetFiles(Path.Combine(root, "Store 12"), "*_BS_North 1.pdf").Single();
			var text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false }).StandardOutput.ReadToEnd();
			foreach (string shown in new[] { "Tess Tester", "Store 12", "North 1", "HW_STANDIN_BSE3", "RENR0000000050410100" })
				Assert.Contains(shown, text);

			var about = Open<frmAboutBox>(Main.AboutToolStripMenuItem);
			Assert.Equal("About RENRIREN|RENRIREN|Version 1.0.0.0", app.Run(() => about.Text + "|" + about.LabelProductName.Text + "|" + about.LabelVersion.Text));
			app.Run(about.OKButton.PerformClick);
			Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath), "Resources", "RENRIREN.0_UserGuide.pdf")));
			// The tests run the exe from a shadow copy, where the manual is not.
			app.Begin(Main.UserManualToolStripMenuItem.PerformClick);
			Assert.Equal("Open user manual exception: Cannot find the specified file", App.AnswerMessageBox());
		}
		finally
		{
			// Clearing and saving the setting keeps the chosen root out of later tests and runs.
			RENRIREN.My.MySettingsProperty.Settings.ReportRootDir = "";
			RENRIREN.My.MySettingsProperty.Settings.Save();
			app.Run(() => Main.txtBsName.Text = "");
			Directory.Delete(root, true);
		}
	}

	[Fact]
	public void MissingReportRootIsReportedAndTheFalseAckTestStillEnds()
	{
		// A root that is never created, ending in the same backslash the program stores.
		string root = Path.Combine(Path.GetTempPath(), "renriren-missing-" + Guid.NewGuid()) + "\\";
		try
		{
			RENRIREN.My.MySettingsProperty.Settings.ReportRootDir = root;
			app.Run(() => Main.txtBsName.Text = "North 1");
			string at = Start(new StandIn.Station { SyslogPort = 0 }, "1:TRX45");
			// Begin, as the connect shows a message box about the missing root before it finishes.
			app.Begin(() => { Main.cbBsConnection.Text = at; Main.btnBaseStationConnect.PerformClick(); });
			Assert.Equal("Report root directory does not exist: " + root, App.AnswerMessageBox());
			App.WaitFor(() => app.Run(() => Main.btnBaseStationConnect.Text == "Disconnect"));
			app.Run(() => { Main.tabTrxAndConn.SelectedTab = Main.tabFAT; Main.cbTrx[0].Checked = true; Main.txtFATframesToSend.Text = "100"; Main.btnFalseAckTest.PerformClick(); });
			// The report cannot be created either, which shows in a message box, yet the test runs
			// on to its end.
			Assert.StartsWith("Create FAT report exception: ", App.AnswerMessageBox());
			App.WaitFor(() => Common.mStatus == Common.App_Status.READY, 60);
			Assert.Equal("False ACK test finished...", app.Run(() => Main.lvFAT.Items[Main.lvFAT.Items.Count - 1].SubItems[1].Text));
		}
		finally
		{
			RENRIREN.My.MySettingsProperty.Settings.ReportRootDir = "";
			RENRIREN.My.MySettingsProperty.Settings.Save();
			app.Run(() => Main.txtBsName.Text = "");
		}
	}
}

/// <summary>Exit ends the program, so this runs in a test process of its own (README: Category=Exit).
/// The final close runs while idle, the path of an exit while idle.</summary>
[Collection("App"), Trait("Category", "Exit")]
public class ExitTests
{
	readonly App app;

	public ExitTests(App app)
	{
		this.app = app;
	}

	[Fact]
	public void ExitDuringATestStopsTheTestFirstThenClosesOnceIdle()
	{
		// Kept beforehand, since the window is still read after the UI thread has ended.
		var main = App.Main;
		app.Connect("1:TRX45");
		// A million frames keep the false ACK test running while Exit is pressed.
		app.Run(() => { main.txtBsName.Text = "Shelf 3"; main.tabTrxAndConn.SelectedTab = main.tabFAT; main.cbTrx[0].Checked = true; main.txtFATframesToSend.Text = "1000000"; main.btnFalseAckTest.PerformClick(); });
		App.WaitFor(() => Common.mStatus == Common.App_Status.FAT_RUNNING);
		// Exit returns with the window still visible: the close waits until the running test has
		// stopped.
		Assert.True(app.Run(() => { main.bntExit.PerformClick(); return main.Visible; }));
		// Program.Main returns: no status write after the close builds a new main window.
		Assert.True(App.Ui.Join(TimeSpan.FromSeconds(30)));
		// Read directly, since the UI thread has ended and there is no thread left to invoke on.
		Assert.Equal("False ACK test cancelled...", main.lvFAT.Items[main.lvFAT.Items.Count - 1].SubItems[1].Text);
		Assert.Null(Common.mInfra);
	}
}
