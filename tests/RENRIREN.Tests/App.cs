using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using RENRIREN;
using Xunit;

/// <summary>
/// The program, started once through Program.Main on its own UI thread with the user dialog
/// answered, and the device stand-in it connects to. The program broadcasts for IP
/// registration, so it only starts inside a network namespace (tests/netns-run).
/// </summary>
public class App : IDisposable
{
	public static frmMain Main => RENRIREN.My.MyProject.Forms.frmMain;
	public StandIn.Station Device;
	/// <summary>The thread Program.Main runs on: it ends when the program does.</summary>
	public static Thread Ui;

	public App()
	{
		var identify = Process.Start(new ProcessStartInfo("ip", "netns identify") { RedirectStandardOutput = true, UseShellExecute = false });
		if (identify.StandardOutput.ReadToEnd().Trim() == "")
			throw new InvalidOperationException("The program broadcasts: run the tests through tests/netns-run.");
		MakeNics();
		var ui = Ui = new Thread(() => typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null));
		ui.SetApartmentState(ApartmentState.STA);
		ui.IsBackground = true;
		ui.Start();
		var user = WaitFor(() => Application.OpenForms.OfType<frmUser>().FirstOrDefault());
		Run(() =>
		{
			user.txtUser.Text = "Tess Tester";
			user.txtStore.Text = "Store 12";
			user.butOk.PerformClick();
		});
	}

	public static T WaitFor<T>(Func<T> found, int seconds = 20)
	{
		for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
		{
			try
			{
				T value = found();
				if (value != null && !value.Equals(false))
					return value;
			}
			catch (InvalidOperationException)
			{
				// Application.OpenForms changed while it was read.
			}
		}
		throw new TimeoutException("Waited in vain");
	}

	public T Run<T>(Func<T> f) => (T)Main.Invoke(f);
	public void Run(Action a) => Main.Invoke(a);

	/// <summary>Starts an action on the UI thread without waiting: it may open a modal dialog.</summary>
	public IAsyncResult Begin(Action a) => Main.BeginInvoke(a);

	const System.Reflection.BindingFlags Hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

	public static Form WaitForMessageBox() => WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"));

	/// <summary>Waits for a message box, closes it and returns its text.</summary>
	public static string AnswerMessageBox()
	{
		var box = WaitForMessageBox();
		string text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
		box.Invoke(new Action(box.Close));
		return text;
	}

	/// <summary>Waits for Mono's file dialog, types the path and clicks Open/Save.</summary>
	public static void AnswerFileDialog(FileDialog dialog, string path)
	{
		var form = WaitFor(() => typeof(CommonDialog).GetField("form", Hidden).GetValue(dialog) is Form f && f.Visible ? f : null);
		form.Invoke(new Action(() =>
		{
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(dialog)).Text = path;
			((Button)typeof(FileDialog).GetField("openSaveButton", Hidden).GetValue(dialog)).PerformClick();
		}));
	}

	/// <summary>A new stand-in with these transceivers, and the program connected to it.</summary>
	public void Connect(string trx, string type = "BSE3")
	{
		Disconnect();
		Device = new StandIn.Station { Type = (InfraStructureComponent.eBSTYPE)Enum.Parse(typeof(InfraStructureComponent.eBSTYPE), type), SyslogPort = 0 };
		foreach (string spec in trx.Split(','))
			Device.AddTrx(spec);
		Device.Start(IPAddress.Loopback, 0);
		Run(() =>
		{
			Main.cbBsConnection.Text = "127.0.0.1:" + Device.Port;
			Main.btnBaseStationConnect.PerformClick();
		});
	}

	public void Disconnect()
	{
		if (Run(() => Main.btnBaseStationConnect.Text) != "Connect")
			Run(() => Main.btnBaseStationConnect.PerformClick());
		Device?.Stop();
		Device = null;
	}

	public void Dispose()
	{
		// After an exit (ExitTests) the program has stopped all this itself.
		if (Application.OpenForms.OfType<frmMain>().Any())
		{
			Disconnect();
			// As on closing: the IP-reg listeners stop, without reporting the cancel as an error.
			Run(() => Common.mIpRegForm.Cancel());
		}
		Ip("netns del " + PeerNs);
	}

	/// <summary>The program reads its NICs once, on start. Two it can choose from: PcIp, joined by a
	/// veth pair to PeerIp in a namespace of its own (PeerNs) for IP-registration peers, and
	/// OtherIp, a veth pair with no peer.</summary>
	public static readonly string PeerNs = "renriren-peer-" + Process.GetCurrentProcess().Id, PcIp = "10.209.33.1", PeerIp = "10.209.33.2", OtherIp = "10.209.34.1";

	public static void Ip(string args) => Process.Start(new ProcessStartInfo("ip", args) { UseShellExecute = false }).WaitForExit();

	static void MakeNics()
	{
		Ip("netns add " + PeerNs);
		Ip("link add rrpc type veth peer name rrbs netns " + PeerNs);
		Ip("link add rrx1 type veth peer name rrx2");
		Ip($"addr add {PcIp}/24 dev rrpc");
		Ip($"addr add {OtherIp}/24 dev rrx1");
		foreach (string nic in new[] { "rrpc", "rrx1", "rrx2" })
			Ip($"link set {nic} up");
		Ip($"-n {PeerNs} addr add {PeerIp}/24 dev rrbs");
		Ip($"-n {PeerNs} link set rrbs up");
		Ip($"-n {PeerNs} route add default dev rrbs");
	}
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<App>
{
}
