using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{
	public partial class frmMain : Form
	{
		internal virtual System.Windows.Forms.Label lblTrx14
		{
			get { return _lblTrx14; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx14 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx14
		{
			get { return _cbTrx14; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx14 = value; }
		}
		internal virtual System.Windows.Forms.Label lblTrx13
		{
			get { return _lblTrx13; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx13 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx13
		{
			get { return _cbTrx13; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx13 = value; }
		}
		internal virtual System.Windows.Forms.Label lblTrx12
		{
			get { return _lblTrx12; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx12 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx12
		{
			get { return _cbTrx12; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx12 = value; }
		}
		internal virtual System.Windows.Forms.Label lblTrx11
		{
			get { return _lblTrx11; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx11 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx11
		{
			get { return _cbTrx11; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx11 = value; }
		}
		internal virtual System.Windows.Forms.Label lblTrx10
		{
			get { return _lblTrx10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx10 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx10
		{
			get { return _cbTrx10; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx10 = value; }
		}
		internal virtual System.Windows.Forms.Label lblTrx9
		{
			get { return _lblTrx9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblTrx9 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrx9
		{
			get { return _cbTrx9; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrx9 = value; }
		}
		internal virtual System.Windows.Forms.CheckBox cbTrxGroup2
		{
			get { return _cbTrxGroup2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cbTrxGroup2 = value; }
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem
		{
			get { return _ExitToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(ExitToolStripMenuItem_Click);
				if (_ExitToolStripMenuItem != null) {
					_ExitToolStripMenuItem.Click -= handler;
				}
				_ExitToolStripMenuItem = value;
				if (_ExitToolStripMenuItem != null) {
					_ExitToolStripMenuItem.Click += handler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnBaseStationConnect
		{
			get { return _btnBaseStationConnect; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnBaseStationConnect_Click);
				if (_btnBaseStationConnect != null) {
					_btnBaseStationConnect.Click -= handler;
				}
				_btnBaseStationConnect = value;
				if (_btnBaseStationConnect != null) {
					_btnBaseStationConnect.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblBsName
		{
			get { return _lblBsName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblBsName = value; }
		}
		internal virtual System.Windows.Forms.Label lblBsAddress
		{
			get { return _lblBsAddress; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblBsAddress = value; }
		}
		internal virtual System.Windows.Forms.ComboBox cbBsConnection
		{
			get { return _cbBsConnection; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				KeyPressEventHandler handler = new KeyPressEventHandler(cbBsConnection_KeyPress);
				if (_cbBsConnection != null) {
					_cbBsConnection.KeyPress -= handler;
				}
				_cbBsConnection = value;
				if (_cbBsConnection != null) {
					_cbBsConnection.KeyPress += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label lblBsType
		{
			get { return _lblBsType; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblBsType = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtBsType
		{
			get { return _txtBsType; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtBsType = value; }
		}
		internal virtual System.Windows.Forms.Label lblBsSwid
		{
			get { return _lblBsSwid; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblBsSwid = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtBsSwid
		{
			get { return _txtBsSwid; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtBsSwid = value; }
		}
		internal virtual System.Windows.Forms.Label lblBsHwid
		{
			get { return _lblBsHwid; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lblBsHwid = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtBsHwid
		{
			get { return _txtBsHwid; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtBsHwid = value; }
		}
		internal virtual System.Windows.Forms.Button btnBaseStationReboot
		{
			get { return _btnBaseStationReboot; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnBaseStationReboot_Click);
				if (_btnBaseStationReboot != null) {
					_btnBaseStationReboot.Click -= handler;
				}
				_btnBaseStationReboot = value;
				if (_btnBaseStationReboot != null) {
					_btnBaseStationReboot.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TextBox txtBsName
		{
			get { return _txtBsName; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtBsName = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtBsConnection
		{
			get { return _txtBsConnection; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtBsConnection = value; }
		}
		internal virtual System.Windows.Forms.TabControl tabTrxAndConn
		{
			get { return _tabTrxAndConn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(tabTrxAndConn_SelectedIndexChanged);
				if (_tabTrxAndConn != null) {
					_tabTrxAndConn.SelectedIndexChanged -= handler;
				}
				_tabTrxAndConn = value;
				if (_tabTrxAndConn != null) {
					_tabTrxAndConn.SelectedIndexChanged += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage tabTrx
		{
			get { return _tabTrx; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabTrx = value; }
		}
		internal virtual System.Windows.Forms.TabPage tabConn
		{
			get { return _tabConn; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabConn = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtConnectionStatus
		{
			get { return _txtConnectionStatus; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtConnectionStatus = value; }
		}
		internal virtual System.Windows.Forms.ProgressBar ProgBar
		{
			get { return _ProgBar; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ProgBar = value; }
		}
		internal virtual System.Windows.Forms.Timer exitTimer
		{
			get { return _exitTimer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(exitTimer_Tick);
				if (_exitTimer != null) {
					_exitTimer.Tick -= handler;
				}
				_exitTimer = value;
				if (_exitTimer != null) {
					_exitTimer.Tick += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.Button btnCalibrate
		{
			get { return _btnCalibrate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnCalibrate_Click);
				if (_btnCalibrate != null) {
					_btnCalibrate.Click -= handler;
				}
				_btnCalibrate = value;
				if (_btnCalibrate != null) {
					_btnCalibrate.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage tabFAT
		{
			get { return _tabFAT; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabFAT = value; }
		}
		internal virtual System.Windows.Forms.GroupBox gbFalseAckTest
		{
			get { return _gbFalseAckTest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _gbFalseAckTest = value; }
		}
		internal virtual System.Windows.Forms.Button btnFalseAckTest
		{
			get { return _btnFalseAckTest; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(btnFalseAckTest_Click);
				if (_btnFalseAckTest != null) {
					_btnFalseAckTest.Click -= handler;
				}
				_btnFalseAckTest = value;
				if (_btnFalseAckTest != null) {
					_btnFalseAckTest.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label6
		{
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label6 = value; }
		}
		internal virtual System.Windows.Forms.ListView lvFAT
		{
			get { return _lvFAT; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lvFAT = value; }
		}
		internal virtual System.Windows.Forms.Label Label3
		{
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtFATacksRec
		{
			get { return _txtFATacksRec; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtFATacksRec = value; }
		}
		internal virtual System.Windows.Forms.Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtFATframesSent
		{
			get { return _txtFATframesSent; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtFATframesSent = value; }
		}
		internal virtual System.Windows.Forms.Label Label1
		{
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox txtFATframesToSend
		{
			get { return _txtFATframesToSend; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _txtFATframesToSend = value; }
		}
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1
		{
			get { return _ColumnHeader1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ColumnHeader1 = value; }
		}
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2
		{
			get { return _ColumnHeader2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ColumnHeader2 = value; }
		}
		internal virtual System.Windows.Forms.Button bntExit
		{
			get { return _bntExit; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(bntExit_Click);
				if (_bntExit != null) {
					_bntExit.Click -= handler;
				}
				_bntExit = value;
				if (_bntExit != null) {
					_bntExit.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage tabIRL
		{
			get { return _tabIRL; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabIRL = value; }
		}
		internal virtual System.Windows.Forms.Timer testTimeoutTimer
		{
			get { return _testTimeoutTimer; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(testTimeoutTimer_Tick);
				if (_testTimeoutTimer != null) {
					_testTimeoutTimer.Tick -= handler;
				}
				_testTimeoutTimer = value;
				if (_testTimeoutTimer != null) {
					_testTimeoutTimer.Tick += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage tabIpReg
		{
			get { return _tabIpReg; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabIpReg = value; }
		}
		internal virtual System.Windows.Forms.StatusStrip StatusStrip
		{
			get { return _StatusStrip; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StatusStrip = value; }
		}
		internal virtual System.Windows.Forms.ToolStripStatusLabel StatusBar
		{
			get { return _StatusBar; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StatusBar = value; }
		}
		internal virtual System.Windows.Forms.Button bntLEDtoggle
		{
			get { return _bntLEDtoggle; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(bntLEDtoggle_Click);
				if (_bntLEDtoggle != null) {
					_bntLEDtoggle.Click -= handler;
				}
				_bntLEDtoggle = value;
				if (_bntLEDtoggle != null) {
					_bntLEDtoggle.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem RescanCOMPortsToolStripMenuItem
		{
			get { return _RescanCOMPortsToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler handler = new EventHandler(RescanCOMPortsToolStripMenuItem_Click);
				if (_RescanCOMPortsToolStripMenuItem != null) {
					_RescanCOMPortsToolStripMenuItem.Click -= handler;
				}
				_RescanCOMPortsToolStripMenuItem = value;
				if (_RescanCOMPortsToolStripMenuItem != null) {
					_RescanCOMPortsToolStripMenuItem.Click += handler;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage tabFwUpgrade
		{
			get { return _tabFwUpgrade; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tabFwUpgrade = value; }
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem IRLinkTestToolStripMenuItem
		{
			get { return _IRLinkTestToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _IRLinkTestToolStripMenuItem = value; }
		}
		internal virtual System.Windows.Forms.ToolStripMenuItem BaseStationIPRegistrationToolStripMenuItem
		{
			get { return _BaseStationIPRegistrationToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BaseStationIPRegistrationToolStripMenuItem = value; }
		}
	}
}
