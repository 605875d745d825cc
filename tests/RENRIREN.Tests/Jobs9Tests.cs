/*
 * FwUpgradeTests builds firmware files, as Intel HEX text or as zip archives, from predictable
 * byte patterns. Upgrade then drives the firmware tab with each file, and the tests compare the
 * tab's log and the device memory with the image. PeerStation starts a second station process
 * inside the network namespace App.PeerNs and keeps it running for the IpRegTests class.
 * IpRegTests checks the IP registration grid: announcements arriving over UDP on port 2032, cell
 * edits, Apply, Restart and Undo. It also checks that the MAC box fills in after connecting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RENRIREN;
using Xunit;

[Collection("App")]
public class FwUpgradeTests
{
	readonly App app;
	static FwUpgrade Fw => Common.mFwUpgrade;

	public FwUpgradeTests(App app)
	{
		this.app = app;
	}

	/// <summary>
	/// Byte i is (i * 7 + seed) mod 256, so images with different seeds differ and a byte written
	/// at the wrong offset shows up.
	/// </summary>
	static byte[] Image(int size, int seed) => Enumerable.Range(0, size).Select(i => (byte)(i * 7 + seed)).ToArray();

	/// <summary>An Intel HEX file of the image in 16-byte records from address 0.</summary>
	static string HexFile(byte[] image)
	{
		var text = new StringBuilder();
		for (int a = 0; a < image.Length; a += 16)
		{
			// Each record holds its length, the high and low address bytes, type 0 and up to 16
			// data bytes. The last record is shorter when the size is not a multiple of 16: for
			// example, 300 bytes give 18 full records and one of 12.
			var rec = new[] { (byte)Math.Min(16, image.Length - a), (byte)(a >> 8), (byte)a, (byte)0 }.Concat(image.Skip(a).Take(16)).ToList();
			// The checksum is the two's complement of the byte sum, so each record's bytes add up
			// to 0 mod 256.
			rec.Add((byte)-rec.Sum(b => b));
			text.AppendLine(":" + BitConverter.ToString(rec.ToArray()).Replace("-", ""));
		}
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hex");
		// ":00000001FF" is the end-of-file record that closes the image.
		File.WriteAllText(file, text + ":00000001FF\r\n");
		return file;
	}

	/// <summary>Picks the target and the file in the tab's own dialog, starts (and cancels while
	/// the station holds its answer to the first packet), and returns the log once the run has ended.</summary>
	string[] Upgrade(Func<RadioButton> target, string file, bool cancel = false)
	{
		app.Run(() =>
		{
			App.Main.tabTrxAndConn.SelectedTab = App.Main.tabFwUpgrade;
			target().Checked = true;
		});
		app.Begin(() => Fw.btnSelectFw.PerformClick());
		App.AnswerFileDialog(Fw.OpenFwFileDialog, file);
		// Waits until the tab's log holds just the line naming the selected file, so the start
		// button works on that file.
		App.WaitFor(() => app.Run(() => Fw.lvFwUpgrade.Items.Count == 1 && Fw.lvFwUpgrade.Items[0].SubItems[1].Text == "Selected file: " + file));
		if (cancel)
			Monitor.Enter(app.Device);
		app.Run(() =>
		{
			Fw.btnStartFwUpgrade.PerformClick();
			if (cancel)
				Fw.btnStartFwUpgrade.PerformClick();
		});
		if (cancel)
			Monitor.Exit(app.Device);
		var log = App.WaitFor(() =>
		{
			var lines = app.Run(() => Fw.lvFwUpgrade.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
			// The run has ended when the last log line is one of the three final messages; until
			// then WaitFor gets null and polls again, for up to 120 seconds.
			return new[] { "Reboot completed...", "FW upgrade failed...", "Firmware upgrade cancelled..." }.Contains(lines.Last()) ? lines : null;
		}, 120);
		File.Delete(file);
		return log;
	}

	static string Zip(params string[] entries)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
		using (var zip = new Ionic.Zip.ZipFile())
		{
			foreach (string name in entries)
				zip.AddEntry(name, Image(name.Length * 40, name.Last()));
			zip.Save(file);
		}
		return file;
	}

	[Fact]
	public void HexFirmwareReachesTheStationAndTheTransceivers()
	{
		app.Connect("3:TRX50");
		string bad = HexFile(new byte[16]);
		File.WriteAllText(bad, File.ReadAllText(bad).Replace(":1000", ":1001"));
		// Element 1 is the line after "Selected file: ...".
		Assert.Contains("Firmware upgrade stopped with exception: Intel HEX checksum error on line 1", Upgrade(() => Fw.rbBS, bad)[1]);
		byte[] bs = Image(300, 1), trx = Image(100, 2), utrx = Image(200, 3);
		var cancelled = Upgrade(() => Fw.rbBS, HexFile(bs), true);
		Assert.Equal(new[] { "Download cancelled", "Firmware upgrade cancelled..." }, cancelled.Skip(cancelled.Length - 2));
		// After a cancel, the station's memory must not hold the full image.
		Assert.NotEqual(bs, app.Device.Memory.Read((byte)InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_BSE3, 0, 300));
		Assert.Equal(new[] { "Firmware size is 300 bytes", "Downloading firmware to BSE3", "Download complete", "Firmware upgrade completed, rebooting...", "Reboot completed..." }, Upgrade(() => Fw.rbBS, HexFile(bs)).Skip(1));
		Assert.Equal(bs, app.Device.Memory.Read((byte)InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_BSE3, 0, 300));
		Assert.Equal("Reboot completed...", Upgrade(() => Fw.rbTRX50, HexFile(trx)).Last());
		Assert.Equal(trx, app.Device.Transceivers[2].Memory.Read((byte)InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_FWUPGRADE, 0, 100));

		app.Connect("1:TRX45", "UTRX");
		byte type = (byte)InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_UTRX_0;
		app.Device.Memory.Write(type, 300, new byte[8]);
		Assert.Equal("Erasing flash...", Upgrade(() => Fw.rbBS, HexFile(utrx))[3]);
		// The 200-byte image is followed by 108 bytes of 0xFF, up to byte 307, so the erase also
		// cleared the 8 bytes written at offset 300.
		Assert.Equal(utrx.Concat(Enumerable.Repeat((byte)0xFF, 108)), app.Device.Memory.Read(type, 0, 308));
	}

	[Fact]
	public void Bse32ZipImagesReachTheStation()
	{
		app.Connect("1:TRX45", "BSE32");
		// A zip with a kernel entry but no ramdisk entry is refused before any download starts.
		Assert.Contains("Invalid BSE32 FW-file! Ramdisk file is missing!", Upgrade(() => Fw.rbBS, Zip("M501K", "SW_1"))[1]);
		var log = Upgrade(() => Fw.rbBS, Zip("M501K", "M501R", "SW_STANDIN__0180"));
		Assert.Equal(new[] { "Kernel download complete", "Ramdisk download complete", "Switch OK", "Reboot completed..." }, log.Where(l => l.EndsWith("complete") || l.EndsWith("OK") || l.StartsWith("Reboot")));
		Assert.Equal(Image(200, 'K'), app.Device.Images[0]);
		Assert.Equal(Image(200, 'R'), app.Device.Images[1]);
		// A single "M501" entry is sent as one combined kernel and ramdisk image, which the device
		// stores in Images[4].
		Assert.Contains("Kernel/Ramdisk download complete", Upgrade(() => Fw.rbBS, Zip("M501", "SW_STANDIN__0180")));
		Assert.Equal(Image(160, '1'), app.Device.Images[4]);
	}
}

/// <summary>The stand-in as a process in App.PeerNs, announcing itself on port 2032.</summary>
public class PeerStation : IDisposable
{
	/// <summary>
	/// Runs BaseStation.exe under mono inside the namespace through "ip netns exec". It listens on
	/// PeerIp with one TRX45 and announces itself to port 2032.
	/// </summary>
	readonly Process process = Process.Start(new ProcessStartInfo("ip", $"netns exec {App.PeerNs} mono {Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaseStation.exe")} --listen {App.PeerIp} --ipreg 2032 --syslog 0 --trx 1:TRX45") { UseShellExecute = false, RedirectStandardOutput = true });

	public PeerStation()
	{
		// Blocks until the process writes its first line, so no test begins before the station is
		// running.
		process.StandardOutput.ReadLine();
	}

	public void Dispose()
	{
		process.Kill();
		// Waits for the process to exit after Kill, so the next fixture does not meet a leftover
		// process.
		process.WaitForExit();
	}
}

[Collection("App")]
public class IpRegTests : IClassFixture<PeerStation>
{
	const string Station = "standin-950 10.209.33.2 255.255.255.0 0.0.0.0  02:00:00:00:03:B6";
	readonly App app;
	static frmIpReg Reg => Common.mIpRegForm;
	static DataGridView Grid => Reg.dgvIpReg;

	public IpRegTests(App app)
	{
		this.app = app;
	}

	/// <summary>Hostname, addresses, MAC, interval and static of each row.</summary>
	string[] Rows() => app.Run(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Skip(1).Take(8).Select(c => c.Value))).ToArray());

	/// <summary>
	/// Rows is read once for the check and again for the result; returning null makes WaitFor poll
	/// again.
	/// </summary>
	string[] WaitForRows(Func<string[], bool> done) => App.WaitFor(() => done(Rows()) ? Rows() : null);

	/// <summary>
	/// Calls a protected On... method directly, so the control acts as if the event had happened.
	/// </summary>
	static void Raise(object control, string handler, EventArgs e) => control.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });

	/// <summary>
	/// Network menu items are titled "&lt;address&gt; - ...", so the prefix picks the interface
	/// with the given address.
	/// </summary>
	void ChooseNic(string ip) => app.Run(() => App.Main.ActiveNetworkInterfaceToolStripMenuItem1.DropDownItems.Cast<ToolStripItem>().First(i => i.Text.StartsWith(ip + " - ")).PerformClick());

	void Edit(int column, object value) => app.Run(() =>
	{
		Grid.CurrentCell = Grid[column, 0];
		Grid.BeginEdit(true);
		// Text cells get an editing control; a check box cell has none, so its value is set and
		// marked dirty so that EndEdit commits it.
		if (Grid.EditingControl != null)
			Grid.EditingControl.Text = (string)value;
		else
		{
			((DataGridViewCheckBoxCell)Grid.CurrentCell).EditingCellFormattedValue = value;
			Grid.NotifyCurrentCellDirty(true);
		}
		Grid.EndEdit();
	});

	/// <summary>An INFORM from MAC 02:00:00:00:00:last with every key byte set to key.</summary>
	static void Announce(byte key, byte last)
	{
		// Every field not set here is zero; the client address and the MAC both end in last.
		var packet = new DHCPpacket(DHCPpacket.MESSTYPE.INFORM) { xid = new byte[4], ciaddr = new byte[] { 10, 209, 33, last }, yiaddr = new byte[4], siaddr = new byte[4], chaddr = new byte[] { 2, 0, 0, 0, 0, last } };
		packet[252] = new byte[] { 1, 0 };
		packet[253] = new byte[] { 1 };
		// Options 252 and 253 are fixed, and option 254 holds eight copies of key.
		packet[254] = Enumerable.Repeat(key, 8).ToArray();
		byte[] raw = packet.Raw;
		// Sets the first byte to 1, the BOOTREQUEST op code of a DHCP packet.
		raw[0] = 1;
		using (var udp = new UdpClient())
			udp.Send(raw, raw.Length, App.PcIp, 2032);
	}

	[Fact]
	public void StationsAnnounceThemselvesAndTakeTheSettingsSaved()
	{
		app.Run(() => App.Main.tabTrxAndConn.SelectedTab = App.Main.tabIpReg);
		ChooseNic(App.OtherIp);
		// Waits 1.5 seconds with the other interface chosen to show that no announcement appears
		// there.
		Thread.Sleep(1500);
		Assert.Empty(Rows());
		ChooseNic(App.PcIp);
		Assert.Equal(new[] { Station + " 1 False" }, WaitForRows(r => r.Length == 1));
		Announce(1, 7);
		Announce(0, 8);
		// Two announcements arrive, but only two rows show: the peer's, and the .8 sender with key
		// 0 and an empty hostname column. The .7 sender with key 1 does not appear.
		Assert.Equal(Station + " 1 False", WaitForRows(r => r.Length == 2)[0]);
		Assert.StartsWith(" 10.209.33.8", Rows()[1]);
		app.Run(() => Reg.btnIpRegRestart.PerformClick());
		WaitForRows(r => r.Length == 1 && r[0].StartsWith("standin"));

		// Rows skips grid column 0, so grid column n is the nth value in a row: 4 is the fourth
		// address, 7 the interval and 8 the static flag.
		Edit(8, true);
		Edit(4, App.PcIp);
		Edit(7, "5");
		Assert.True(app.Run(() => Reg.btnIpRegApply.Enabled));
		app.Run(() => Reg.btnIpRegApply.PerformClick());
		// Restart follows only once the row's status is NORMAL again after Apply.
		App.WaitFor(() => app.Run(() => ((BsIpConfiguration)Grid.Rows[0].DataBoundItem).Status == BsIpConfiguration.eStatus.NORMAL));
		app.Run(() => Reg.btnIpRegRestart.PerformClick());
		// After the restart the station reports interval 5 and static True, so it kept the applied
		// settings.
		Assert.Equal(new[] { "standin-950 10.209.33.2 255.255.255.0 10.209.33.1  02:00:00:00:03:B6 5 True" }, WaitForRows(r => r.Length == 1 && r[0].EndsWith("True")));

		Edit(7, "7");
		app.Run(() =>
		{
			// A right-click on the edited interval cell, then Undo from its menu, puts back the 5
			// that was last applied.
			Raise(Grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(7, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
			Raise(Reg.ContextMenuUndo, "OnItemClicked", new ToolStripItemClickedEventArgs(Reg.ToolStripMenuItemUndo));
			Reg.ContextMenuUndo.Close();
		});
		Assert.EndsWith(" 5 True", Rows()[0]);
		// With nothing pending after the undo, Apply is disabled again.
		Assert.False(app.Run(() => Reg.btnIpRegApply.Enabled));
	}

	[Fact]
	public void TheMacAddressBoxFillsFromTheTableForTheConnectedStation()
	{
		app.Disconnect();
		ChooseNic(App.PcIp);
		WaitForRows(r => r.Any(l => l.StartsWith("standin")));
		app.Run(() =>
		{
			App.Main.cbBsConnection.Text = App.PeerIp;
			App.Main.btnBaseStationConnect.PerformClick();
		});
		// The MAC box fills in from the grid row of the connected station; WaitFor gets null until
		// the text holds a colon.
		Assert.Equal("02:00:00:00:03:B6", App.WaitFor(() => app.Run(() => App.Main.txtBsMacAddress.Text) is string mac && mac.Contains(":") ? mac : null));
		app.Disconnect();
	}
}
