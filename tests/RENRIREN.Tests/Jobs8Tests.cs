/*
 * Drives the main window's jobs against the test device in app.Device and checks what the window
 * shows, what reached each transceiver and what the PDF report holds. Each test connects with a
 * list of "port:type" transceivers, checks ports through cbTrx and clicks buttons on the UI
 * thread. app.Run waits for the click to finish. app.Begin only queues it, which the tests use
 * where a message box or file dialog would block the UI thread until the test answers it. Done
 * then waits until the window shows the job's end and Common.mStatus is READY again, so the next
 * step never starts while a job still holds the window. All tests share the "App" collection, so
 * they run one at a time on the same window, and the constructor sets the base station name before
 * each one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommPackets;
using InfraStructureCmdRsp;
using RENRIREN;
using Xunit;

/// <summary>The jobs run from the main window against the stand-in: transceiver selection,
/// calibration, LED toggle, false-ACK test, IR link test with label batches, statistics.</summary>
[Collection("App")]
public class Jobs8Tests
{
	/// <summary>
	/// Reflection flags for non-public instance members, used to reach ComboBox.OnDropDown and the
	/// report's private file name.
	/// </summary>
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
	readonly App app;
	static frmMain M => App.Main;

	public Jobs8Tests(App app)
	{
		this.app = app;
		// The user names the base station before connecting: the report needs the name.
		app.Run(() => M.txtBsName.Text = "Shelf 3");
	}

	/// <summary>
	/// Ports are numbered from 1 but cbTrx is indexed from 0, so port 5 is cbTrx[4]; all boxes are
	/// set in one UI-thread call.
	/// </summary>
	void Check(params int[] ports) => app.Run(() => { foreach (int p in ports) M.cbTrx[p - 1].Checked = true; });
	/// <summary>
	/// Returns the checked ports as 1-based numbers in ascending order, or an empty array when none
	/// is checked.
	/// </summary>
	int[] Checked() => app.Run(() => Enumerable.Range(1, 32).Where(p => M.cbTrx[p - 1].Checked).ToArray());
	/// <summary>
	/// Asks the device-side transceiver directly, bypassing the window; the device keys
	/// transceivers by 0-based address, so port 3 is address 2. The tests read the parameter's
	/// value from byte 0 of the answer.
	/// </summary>
	byte[] TrxPar(int port, TRX_PARAM_ID id) => app.Device.Transceivers[(byte)(port - 1)].Command(TRX_COMMANDS.TRXCMD_GETPARAM, new[] { (byte)id });

	/// <summary>Waits until the window shows the end of a job and the job has handed back.</summary>
	void Done(Func<bool> shown, int seconds = 20) => App.WaitFor(() => app.Run(() => shown() && Common.mStatus == Common.App_Status.READY), seconds);

	/// <summary>
	/// Raises the protected OnDropDown before choosing the entry, so the form's drop-down handling
	/// runs as it would for a user; Begin queues both steps without waiting for them.
	/// </summary>
	void Subcell(int index) => app.Begin(() =>
	{
		typeof(ComboBox).GetMethod("OnDropDown", Hidden).Invoke(M.ComboBoxSubcell, new object[] { EventArgs.Empty });
		M.ComboBoxSubcell.SelectedIndex = index;
	});

	/// <summary>The combined PDF report as text.</summary>
	static string Pdf()
	{
		// The report keeps its file name in a private field; backslashes become slashes so
		// pdftotext gets a path it can open.
		string file = ((string)typeof(Report).GetField("mFilename", Hidden).GetValue(Common.mReport)).Replace('\\', '/');
		// "-layout" keeps the report's columns on one line each so the tests' regexes can match a
		// row, and "-" sends the text to standard output, which ReadToEnd collects.
		var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
		return p.StandardOutput.ReadToEnd();
	}

	static void AnswerNo()
	{
		var box = App.WaitForMessageBox();
		// The box's DialogResult is set through Invoke so the change runs on the thread that owns
		// the box.
		box.Invoke(new Action(() => box.DialogResult = DialogResult.No));
	}

	[Fact]
	public void PortsGroupsAndSubcellsKeepAtMostTwelveEach()
	{
		app.Connect(string.Join(",", Enumerable.Range(1, 16).Select(p => p + ":TRX40")), "BSE32");
		Subcell(1);
		app.Run(() => M.cbTrxGroup[1].Checked = true);
		Check(1, 2, 3, 4);
		// Group 1 checks ports 9 to 16 (eight ports); with ports 1 to 4 that makes twelve, so port
		// 5 is the thirteenth and is refused. Begin is needed because the refusal's message box
		// blocks the UI call until it is answered.
		app.Begin(() => M.cbTrx[4].Checked = true);
		Assert.Equal("Max. 12 transceivers per subcell is allowed!\r\nTRX on port 5 is not added to subcell.", App.AnswerMessageBox());
		Subcell(0);
		Assert.Empty(Checked());
		// Twelve ports fit subcell 0 exactly, and ports 9 to 16 may sit in both subcells at once.
		Check(5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16);
		Subcell(1);
		// Each subcell keeps its own selection across the switches.
		Assert.Equal(new[] { 1, 2, 3, 4, 9, 10, 11, 12, 13, 14, 15, 16 }, Checked());
		Subcell(0);
		Assert.Equal(Enumerable.Range(5, 12), Checked());
	}

	[Fact]
	public void CalibrationCalibratesTheCheckedPortsRereadsTheTableAndCancels()
	{
		app.Connect("1:TRX45,2:TRX40,3:TRX45");
		Check(1, 3);
		// The worker writes the log through the UI thread: Mono can hang on a write from another.
		bool otherThread = false;
		EventHandler written = (s, e) => otherThread |= M.InvokeRequired;
		app.Run(() => M.txtConnectionStatus.TextChanged += written);
		app.Run(() => M.btnCalibrate.PerformClick());
		// The button's text swaps to "Cancel calibration" while the job runs and swaps back when
		// it ends.
		Assert.Equal("Cancel calibration", app.Run(() => M.btnCalibrate.Text));
		Done(() => M.btnCalibrate.Text == "Calibrate transceivers", 30);
		Assert.Equal("Calibration completed...", app.Run(() => M.StatusBar.Text));
		// The threshold follows the noise (0x400 + 16 * address) times the multiplier 40 / 256.
		var thresholds = app.Run(() => Common.mTransceiversForm.dgvTrx.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].Value).ToArray());
		// Worked: port 1 (address 0) has noise 0x400 = 1024, and 1024 * 40 / 256 = 160. Port 3
		// (address 2) has 0x420 = 1056, giving 165. Port 2 was not checked, so its row keeps 300.
		Assert.Equal(new object[] { "160", "300", "165" }, thresholds);
		Assert.Contains("Calibrating TRX on ports: 1, 3", app.Run(() => M.txtConnectionStatus.Text));
		app.Run(() => M.txtConnectionStatus.TextChanged -= written);
		Assert.False(otherThread);

		// Two clicks in a row start a run and cancel it at once; the 3-second limit in Done shows
		// the cancel takes effect promptly.
		app.Run(() => M.btnCalibrate.PerformClick());
		app.Run(() => M.btnCalibrate.PerformClick());
		Done(() => M.StatusBar.Text == "Calibration cancelled...", 3);
		Assert.Equal("Calibrate transceivers", app.Run(() => M.btnCalibrate.Text));
	}

	[Fact]
	public void LedToggleTogglesEachTypeUntilStopped()
	{
		app.Connect("1:TRX40,2:TRX45,3:TRX50");
		Check(1, 2, 3);
		app.Run(() => M.bntLEDtoggle.PerformClick());
		var seen = new[] { new HashSet<byte>(), new HashSet<byte>(), new HashSet<byte>() };
		// Polls the device until each transceiver has shown every state of its toggle; the sets
		// collect the distinct values seen over all polls.
		App.WaitFor(() =>
		{
			seen[0].Add(TrxPar(1, TRX_PARAM_ID.TRXPAR_LEDS)[0]);
			seen[1].Add(TrxPar(2, TRX_PARAM_ID.TRXPAR_LEDS)[0]);
			seen[2].Add(TrxPar(3, TRX_PARAM_ID.TRXPAR_DISPLAY)[0]);
			return seen[0].Contains(22) && seen[0].Contains(42) && seen[1].Count == 2 && seen[2].Count == 3;
		});
		// TRX40 LEDs 42/22, the TRX45 test command 1/0, the TRX50 display "0", "3", blank.
		Assert.Equal(new byte[] { 0, 1 }, seen[1].OrderBy(b => b));
		Assert.Equal(new byte[] { 0, 0x7f, 0x9f }, seen[2].OrderBy(b => b));
		app.Run(() => M.bntLEDtoggle.PerformClick());
		Done(() => M.StatusBar.Text == "TRX LED toggle stopped...");
		// Both bytes are unsigned, so the sum is 0 only when port 1's LEDs and port 3's display
		// were both left off after the stop.
		Assert.Equal(0, TrxPar(1, TRX_PARAM_ID.TRXPAR_LEDS)[0] + TrxPar(3, TRX_PARAM_ID.TRXPAR_DISPLAY)[0]);
	}

	[Fact]
	public void StatisticsOfEachTransceiverGoIntoThePdf()
	{
		app.Connect("1:TRX40,2:TRX45,3:TRX50");
		// The station has sent 3, 5 and 7 IR frames through ports 1, 2 and 3.
		foreach (var trx in app.Device.Transceivers.Values)
			for (int i = 0; i < 3 + 2 * trx.Address; i++)
				trx.Frame(false, 1000);
		// Begin, because the job ends in a message box that the next line answers.
		app.Begin(() => M.GetStatisticsToolStripMenuItem.PerformClick());
		Assert.StartsWith("View test report exception", App.AnswerMessageBox()); // no PDF viewer here
		string pdf = Pdf();
		Assert.Matches("1 +TRX40 +RENR0000000050320100 +3 ", pdf);
		// A TRX45 appears in the report as TRX40SE.
		Assert.Matches("2 +TRX40SE +RENR0000000150410100 +5 ", pdf);
		Assert.Matches("3 +TRX50 +RENR0000000250600100 +7 ", pdf);
	}

	[Fact]
	public void FalseAckTestRefusesBadCountsRunsCancelsAndFailsTheFalsePort()
	{
		app.Connect("1:TRX45,2:TRX45:false");
		Check(1, 2);
		app.Run(() => M.tabTrxAndConn.SelectedTab = M.tabFAT);
		// 99 is below the allowed range of 100 to 1000000, so the job refuses to start.
		app.Run(() => M.txtFATframesToSend.Text = "99");
		app.Run(() => M.btnFalseAckTest.PerformClick());
		Assert.Equal("No. of IR frames to send must be a numeric value. Valid range 100 - 1000000.", App.AnswerMessageBox());
		Done(() => M.btnFalseAckTest.Text == "Start test");
		app.Run(() => M.txtFATframesToSend.Text = "1000000");
		app.Run(() => M.btnFalseAckTest.PerformClick());
		// With a million frames to send, the test is still running when it is cancelled after more
		// than 300 frames.
		App.WaitFor(() => int.Parse(app.Run(() => M.txtFATframesSent.Text)) > 300, 30);
		app.Run(() => M.btnFalseAckTest.PerformClick());
		Done(() => M.btnFalseAckTest.Text == "Start test");
		var rows = app.Run(() => M.lvFAT.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
		Assert.Contains("False ACK test started on ports: 1, 2", rows);
		Assert.Contains("False ACK on port: 2. ACK strength: 48", rows);
		Assert.Equal("False ACK test cancelled...", rows.Last());
		// The ACK counter box agrees with the number of "False ACK on" rows in the log.
		Assert.Equal(rows.Count(r => r.StartsWith("False ACK on")), int.Parse(app.Run(() => M.txtFATacksRec.Text)));
		string pdf = Pdf();
		Assert.Matches("FAT report - subcell 1", pdf);
		// The FAT report gives one row for each checked port, each with its own verdict.
		Assert.Matches(@"1 RENR0000000050410100\s+TRX40SE .*Not enough frames", pdf);
		Assert.Matches(@"2 RENR0000000150410100\s+TRX40SE .*Warning", pdf);
	}

	[Fact]
	public void IrLinkTestWithTheDefaultLabelShowsAcksLiveAndReportsOnStop()
	{
		app.Connect("1:TRX45,3:TRX50");
		Check(1, 3);
		var irlt = Common.mIrLinkTestForm;
		app.Run(() =>
		{
			M.IRLTDefaultToolStripMenuItem.PerformClick();
			M.PPM16ToolStripMenuItem.PerformClick();
			M.tabTrxAndConn.SelectedTab = M.tabIRL;
			irlt.cbIrltAckStrenght.Checked = true;
			irlt.btnIrLinkTest.PerformClick();
		});
		App.WaitFor(() => app.Run(() => irlt.btnIrLinkTest.Text == "Stop test" && irlt.txtIRLtrxAckCount.Text == "2"), 30);
		// Port 3 (address 2) hears the label strongest: 40 + 7 * 2, shown from 1.
		Assert.Equal(new[] { "55", "3" }, app.Run(() => new[] { irlt.txtIRLackStrength.Text, irlt.txtIRLtrxStrongest.Text }));
		Assert.True(int.Parse(app.Run(() => irlt.txtIRLframesSent.Text)) > 0);
		Assert.Contains("IR Link test running in PP16 mode...", app.Run(() => M.txtConnectionStatus.Text));
		app.Run(() => irlt.btnIrLinkTest.PerformClick());
		Done(() => irlt.btnIrLinkTest.Text == "Start test");
		string pdf = Pdf();
		// "(.|\n)*" lets the pattern run across lines, because "." does not match a newline; port
		// 1's row must come before port 3's.
		Assert.Matches(@"IRLT report - subcell 1(.|\n)*1 +RENR0000000050410100\s+TRX40SE(.|\n)*3 +RENR0000000250600100\s+TRX50 ", pdf);
		Assert.Matches(@"Test Label\(s\) used +IRLTU", pdf);
	}

	[Fact]
	public void IrLinkTestAfterALostLinkRunsAgainAndStopsConnected()
	{
		var irlt = Common.mIrLinkTestForm;
		// The first run loses its link part-way through, and the second run must connect and test
		// normally again.
		for (int run = 0; run < 2; run++)
		{
			app.Connect("1:TRX45");
			Check(1);
			app.Run(() => { M.IRLTDefaultToolStripMenuItem.PerformClick(); M.tabTrxAndConn.SelectedTab = M.tabIRL; irlt.btnIrLinkTest.PerformClick(); });
			App.WaitFor(() => app.Run(() => irlt.btnIrLinkTest.Text == "Stop test" && irlt.txtIRLtrxAckCount.Text == "1"), 30);
			if (run == 0)
			{
				// Stopping the device breaks the link under the running test; the job reports the
				// exception and the Connect button's text shows the window has disconnected.
				app.Device.Stop();
				Assert.StartsWith("IR link test thread stopped with exception: ", App.AnswerMessageBox());
				Done(() => M.btnBaseStationConnect.Text == "Connect");
			}
		}
		app.Run(() => irlt.btnIrLinkTest.PerformClick());
		Done(() => irlt.btnIrLinkTest.Text == "Start test");
		// Stopping a healthy run leaves the connection open, which is why the button still reads
		// "Disconnect".
		Assert.Equal("IR link test stopped...|Disconnect", app.Run(() => M.StatusBar.Text + "|" + M.btnBaseStationConnect.Text));
	}

	[Fact]
	public void IrLinkTestE5RunsOverALabelBatchEditedSavedAndLoadedBack()
	{
		app.Connect("1:TRX45,3:TRX50");
		Check(1, 3);
		var irlt = Common.mIrLinkTestForm;
		var batch = M.mBatch;
		string[] codes = { "AB123450000115367", "AB123450000215367", "AB123450000315367" };
		app.Run(() => M.IRLTE5ToolStripMenuItem.PerformClick());
		// Choosing E5 labels before any batch exists leaves the start button disabled.
		Assert.False(app.Run(() => irlt.btnIrLinkTest.Enabled));
		app.Run(() => M.tabTrxAndConn.SelectedTab = M.tabIRL);
		app.Begin(() => irlt.btnEditTestLabels.PerformClick());
		App.WaitFor(() => batch.Visible);
		// Begin, because an invalid or duplicate code raises a message box that must be answered
		// outside the UI call.
		Action<string> add = code => app.Begin(() => { batch.TextBoxBarCode.Text = code; batch.ButtonAdd.PerformClick(); });
		foreach (string code in codes)
			add(code);
		add("AB123450000412047");
		Assert.Equal("Invalid barcode! \r\nPL-type must be 1536!", App.AnswerMessageBox());
		add(codes[0]);
		Assert.Equal("Duplicate barcode found! \r\nAB123450000115367 already exists in current batch!", App.AnswerMessageBox());
		// Deletes the third code, so only the first two are saved.
		app.Run(() => { batch.ListBoxBatch.SelectedIndex = 2; batch.ButtonDelete.PerformClick(); });
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".eslb");
		app.Begin(() => batch.ButtonSave.PerformClick());
		App.AnswerFileDialog(batch.SaveFileDialog, file);
		// The saved file holds a header line, the count and one code per line, each ending in
		// CRLF.
		Assert.Equal("ESL batch\r\n2\r\n" + codes[0] + "\r\n" + codes[1] + "\r\n", App.WaitFor(() => File.Exists(file) ? File.ReadAllText(file) : null));
		app.Begin(() => batch.ButtonNew.PerformClick());
		// Answering No to New's question still empties the list, as the next wait shows.
		AnswerNo();
		App.WaitFor(() => app.Run(() => batch.ListBoxBatch.Items.Count) == 0);
		app.Begin(() => batch.ButtonLoad.PerformClick());
		App.AnswerFileDialog(batch.OpenFileDialog, file);
		App.WaitFor(() => app.Run(() => batch.ListBoxBatch.Items.Count) == 2);
		File.Delete(file);
		app.Run(() => batch.ButtonOK.PerformClick());
		App.WaitFor(() => !batch.Visible);
		// Choosing the labels again lists the batch once.
		app.Run(() => M.IRLTE5ToolStripMenuItem.PerformClick());
		// Each batch code is listed once, even though the labels were chosen a second time.
		Assert.Equal(codes.Take(2), app.Run(() => irlt.lvTestLabels.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()));

		foreach (string code in codes.Take(2))
			app.Device.Labels.Add(new GenericDisplayPacket { ID = code }.IDData);
		app.Run(() => irlt.btnIrLinkTest.PerformClick());
		App.WaitFor(() => app.Run(() => irlt.btnIrLinkTest.Text == "Stop test" && irlt.txtIRLtrxAckCount.Text == "2"), 30);
		app.Run(() => irlt.btnIrLinkTest.PerformClick());
		Done(() => irlt.btnIrLinkTest.Text == "Start test");
		Assert.Matches("Test Label\\(s\\) used +" + codes[0] + " " + codes[1], Pdf());
	}
}
