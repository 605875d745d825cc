using System;

namespace RENRIREN
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmMain : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even when disposing the component container
			// throws. Without it, an exception there would leave the form's own handle and child
			// controls undisposed.
			try {
				// When disposing is false the call comes from the finalizer, and other managed
				// objects must not be touched on that path. components stays null when no
				// component on the form needed a container, hence the null check.
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				// Always runs, on every path, after the container has been disposed.
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public and with no initializer, so it is null until some code allocates it. Once
        /// allocated, both dimensions are fixed; a different size needs a new array.
        /// </summary>
        public bool[,] mSubcell;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private frmUser mUser;
        /// <summary>
        /// Null until assigned; any use before that fails.
        /// </summary>
        private int[] TrxColWidths;
        /// <summary>
        /// Null until assigned, so comparisons against it must allow for null as well as an empty
        /// string.
        /// </summary>
        private string mCurrentConnection;
        /// <summary>
        /// Starts with a backslash, so it is meant to be appended to a directory string that has no
        /// trailing separator. Appended to one that ends in a backslash it yields a doubled
        /// separator. Because it is const, its value is fixed at compile time.
        /// </summary>
        private const string cUseManualPath = "\\Resources\\RENRIREN.0_UserGuide.pdf";
        /// <summary>
        /// A separate reference from tabBeacon; assigning either one does not change the other.
        /// </summary>
        private System.Windows.Forms.TabPage mBeaconTab;
        /// <summary>
        /// Starts false with each form instance. It is public, so any code holding the form can set
        /// it.
        /// </summary>
        public bool exitReq;
        /// <summary>
        /// These four public arrays start as null. Once allocated, every element also starts as
        /// null, so each slot must be filled with its control before it is dereferenced.
        /// </summary>
        public System.Windows.Forms.CheckBox[] cbTrx;
        public System.Windows.Forms.Label[] lblTrx;
        public System.Windows.Forms.CheckBox[] cbTrxGroup;
        public System.Windows.Forms.GroupBox[] gbTrxGroup;
        /// <summary>
        /// Public and null until assigned.
        /// </summary>
        public frmDefineBatch mBatch;

        private System.Windows.Forms.Label _lblBsHostname;

        internal System.Windows.Forms.Label lblBsHostname
        {
            get { return _lblBsHostname; }
            // This setter only stores the reference and attaches no event handler. The same is
            // true of every property below whose setter is a single assignment.
            set
            {
                _lblBsHostname = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsHostname;

        internal System.Windows.Forms.TextBox txtBsHostname
        {
            get { return _txtBsHostname; }
            set
            {
                _txtBsHostname = value;
            }
        }
        private System.Windows.Forms.ColumnHeader _TestLabel;

        internal System.Windows.Forms.ColumnHeader TestLabel
        {
            get { return _TestLabel; }
            set
            {
                _TestLabel = value;
            }
        }
        private System.Windows.Forms.Label _lblBsMacAddress;

        internal System.Windows.Forms.Label lblBsMacAddress
        {
            get { return _lblBsMacAddress; }
            set
            {
                _lblBsMacAddress = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsMacAddress;

        internal System.Windows.Forms.TextBox txtBsMacAddress
        {
            get { return _txtBsMacAddress; }
            set
            {
                _txtBsMacAddress = value;
            }
        }
        private System.Windows.Forms.TabPage _tabBeacon;

        internal System.Windows.Forms.TabPage tabBeacon
        {
            get { return _tabBeacon; }
            set
            {
                _tabBeacon = value;
            }
        }
        private System.Windows.Forms.Button _btnBeaconRefreshTable;

        internal System.Windows.Forms.Button btnBeaconRefreshTable
        {
            get { return _btnBeaconRefreshTable; }
            set
            {
                // If a different button was assigned earlier, its Click handler is removed first.
                // Without this, the old button would keep calling btnBeaconRefreshTable_Click, and
                // the delegate would keep this form reachable from it.
                if (_btnBeaconRefreshTable != null)
                {
                    _btnBeaconRefreshTable.Click -= btnBeaconRefreshTable_Click;
                }
                // The field is overwritten only after the old handler is removed. In the other
                // order the previous button would no longer be reachable here and could not be
                // unhooked.
                _btnBeaconRefreshTable = value;
                // Assigning null only detaches. Assigning the same instance again removes and then
                // re-adds the handler, so this setter never leaves two subscriptions of its own
                // and the handler never runs twice per click because of it.
                if (_btnBeaconRefreshTable != null)
                {
                    _btnBeaconRefreshTable.Click += btnBeaconRefreshTable_Click;
                }
            }
        }
        private System.Windows.Forms.DataGridView _dgvBeacon;

        internal System.Windows.Forms.DataGridView dgvBeacon
        {
            get { return _dgvBeacon; }
            set
            {
                _dgvBeacon = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn10;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn10
        {
            get { return _DataGridViewTextBoxColumn10; }
            // Readable across the assembly but replaceable only from inside frmMain. The same
            // holds for the other DataGridViewTextBoxColumn properties below.
            private set
            {
                _DataGridViewTextBoxColumn10 = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn11;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn11
        {
            get { return _DataGridViewTextBoxColumn11; }
            private set
            {
                _DataGridViewTextBoxColumn11 = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn12;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn12
        {
            get { return _DataGridViewTextBoxColumn12; }
            private set
            {
                _DataGridViewTextBoxColumn12 = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn22;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn22
        {
            get { return _DataGridViewTextBoxColumn22; }
            private set
            {
                _DataGridViewTextBoxColumn22 = value;
            }
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn23;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn23
        {
            get { return _DataGridViewTextBoxColumn23; }
            private set
            {
                _DataGridViewTextBoxColumn23 = value;
            }
        }
        private System.Windows.Forms.MenuStrip _MenuStrip1;

        internal System.Windows.Forms.MenuStrip MenuStrip1
        {
            get { return _MenuStrip1; }
            set
            {
                _MenuStrip1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _FileToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem
        {
            get { return _FileToolStripMenuItem; }
            set
            {
                _FileToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _SettingsToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem
        {
            get { return _SettingsToolStripMenuItem; }
            set
            {
                _SettingsToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _HelpToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem
        {
            get { return _HelpToolStripMenuItem; }
            set
            {
                _HelpToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbInfra;

        internal System.Windows.Forms.GroupBox gbInfra
        {
            get { return _gbInfra; }
            set
            {
                _gbInfra = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbSelectTrx;

        internal System.Windows.Forms.GroupBox gbSelectTrx
        {
            get { return _gbSelectTrx; }
            set
            {
                _gbSelectTrx = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbBaseStation;

        internal System.Windows.Forms.GroupBox gbBaseStation
        {
            get { return _gbBaseStation; }
            set
            {
                _gbBaseStation = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbTrxGroup1;

        internal System.Windows.Forms.GroupBox gbTrxGroup1
        {
            get { return _gbTrxGroup1; }
            set
            {
                _gbTrxGroup1 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrxGroup1;

        internal System.Windows.Forms.CheckBox cbTrxGroup1
        {
            get { return _cbTrxGroup1; }
            set
            {
                _cbTrxGroup1 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx8;

        internal System.Windows.Forms.Label lblTrx8
        {
            get { return _lblTrx8; }
            set
            {
                _lblTrx8 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx8;

        internal System.Windows.Forms.CheckBox cbTrx8
        {
            get { return _cbTrx8; }
            set
            {
                _cbTrx8 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx7;

        internal System.Windows.Forms.Label lblTrx7
        {
            get { return _lblTrx7; }
            set
            {
                _lblTrx7 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx7;

        internal System.Windows.Forms.CheckBox cbTrx7
        {
            get { return _cbTrx7; }
            set
            {
                _cbTrx7 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx6;

        internal System.Windows.Forms.Label lblTrx6
        {
            get { return _lblTrx6; }
            set
            {
                _lblTrx6 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx6;

        internal System.Windows.Forms.CheckBox cbTrx6
        {
            get { return _cbTrx6; }
            set
            {
                _cbTrx6 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx5;

        internal System.Windows.Forms.Label lblTrx5
        {
            get { return _lblTrx5; }
            set
            {
                _lblTrx5 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx5;

        internal System.Windows.Forms.CheckBox cbTrx5
        {
            get { return _cbTrx5; }
            set
            {
                _cbTrx5 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx4;

        internal System.Windows.Forms.Label lblTrx4
        {
            get { return _lblTrx4; }
            set
            {
                _lblTrx4 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx4;

        internal System.Windows.Forms.CheckBox cbTrx4
        {
            get { return _cbTrx4; }
            set
            {
                _cbTrx4 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx3;

        internal System.Windows.Forms.Label lblTrx3
        {
            get { return _lblTrx3; }
            set
            {
                _lblTrx3 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx3;

        internal System.Windows.Forms.CheckBox cbTrx3
        {
            get { return _cbTrx3; }
            set
            {
                _cbTrx3 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx2;

        internal System.Windows.Forms.Label lblTrx2
        {
            get { return _lblTrx2; }
            set
            {
                _lblTrx2 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx2;

        internal System.Windows.Forms.CheckBox cbTrx2
        {
            get { return _cbTrx2; }
            set
            {
                _cbTrx2 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx1;

        internal System.Windows.Forms.Label lblTrx1
        {
            get { return _lblTrx1; }
            set
            {
                _lblTrx1 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx1;

        internal System.Windows.Forms.CheckBox cbTrx1
        {
            get { return _cbTrx1; }
            set
            {
                _cbTrx1 = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbTrxGroup4;

        internal System.Windows.Forms.GroupBox gbTrxGroup4
        {
            get { return _gbTrxGroup4; }
            set
            {
                _gbTrxGroup4 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx32;

        internal System.Windows.Forms.Label lblTrx32
        {
            get { return _lblTrx32; }
            set
            {
                _lblTrx32 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx32;

        internal System.Windows.Forms.CheckBox cbTrx32
        {
            get { return _cbTrx32; }
            set
            {
                _cbTrx32 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx31;

        internal System.Windows.Forms.Label lblTrx31
        {
            get { return _lblTrx31; }
            set
            {
                _lblTrx31 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx31;

        internal System.Windows.Forms.CheckBox cbTrx31
        {
            get { return _cbTrx31; }
            set
            {
                _cbTrx31 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx30;

        internal System.Windows.Forms.Label lblTrx30
        {
            get { return _lblTrx30; }
            set
            {
                _lblTrx30 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx30;

        internal System.Windows.Forms.CheckBox cbTrx30
        {
            get { return _cbTrx30; }
            set
            {
                _cbTrx30 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx29;

        internal System.Windows.Forms.Label lblTrx29
        {
            get { return _lblTrx29; }
            set
            {
                _lblTrx29 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx29;

        internal System.Windows.Forms.CheckBox cbTrx29
        {
            get { return _cbTrx29; }
            set
            {
                _cbTrx29 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx28;

        internal System.Windows.Forms.Label lblTrx28
        {
            get { return _lblTrx28; }
            set
            {
                _lblTrx28 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx28;

        internal System.Windows.Forms.CheckBox cbTrx28
        {
            get { return _cbTrx28; }
            set
            {
                _cbTrx28 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx27;

        internal System.Windows.Forms.Label lblTrx27
        {
            get { return _lblTrx27; }
            set
            {
                _lblTrx27 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx27;

        internal System.Windows.Forms.CheckBox cbTrx27
        {
            get { return _cbTrx27; }
            set
            {
                _cbTrx27 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx26;

        internal System.Windows.Forms.Label lblTrx26
        {
            get { return _lblTrx26; }
            set
            {
                _lblTrx26 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx26;

        internal System.Windows.Forms.CheckBox cbTrx26
        {
            get { return _cbTrx26; }
            set
            {
                _cbTrx26 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx25;

        internal System.Windows.Forms.Label lblTrx25
        {
            get { return _lblTrx25; }
            set
            {
                _lblTrx25 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx25;

        internal System.Windows.Forms.CheckBox cbTrx25
        {
            get { return _cbTrx25; }
            set
            {
                _cbTrx25 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrxGroup4;

        internal System.Windows.Forms.CheckBox cbTrxGroup4
        {
            get { return _cbTrxGroup4; }
            set
            {
                _cbTrxGroup4 = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbTrxGroup3;

        internal System.Windows.Forms.GroupBox gbTrxGroup3
        {
            get { return _gbTrxGroup3; }
            set
            {
                _gbTrxGroup3 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx24;

        internal System.Windows.Forms.Label lblTrx24
        {
            get { return _lblTrx24; }
            set
            {
                _lblTrx24 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx24;

        internal System.Windows.Forms.CheckBox cbTrx24
        {
            get { return _cbTrx24; }
            set
            {
                _cbTrx24 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx23;

        internal System.Windows.Forms.Label lblTrx23
        {
            get { return _lblTrx23; }
            set
            {
                _lblTrx23 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx23;

        internal System.Windows.Forms.CheckBox cbTrx23
        {
            get { return _cbTrx23; }
            set
            {
                _cbTrx23 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx22;

        internal System.Windows.Forms.Label lblTrx22
        {
            get { return _lblTrx22; }
            set
            {
                _lblTrx22 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx22;

        internal System.Windows.Forms.CheckBox cbTrx22
        {
            get { return _cbTrx22; }
            set
            {
                _cbTrx22 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx21;

        internal System.Windows.Forms.Label lblTrx21
        {
            get { return _lblTrx21; }
            set
            {
                _lblTrx21 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx21;

        internal System.Windows.Forms.CheckBox cbTrx21
        {
            get { return _cbTrx21; }
            set
            {
                _cbTrx21 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx20;

        internal System.Windows.Forms.Label lblTrx20
        {
            get { return _lblTrx20; }
            set
            {
                _lblTrx20 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx20;

        internal System.Windows.Forms.CheckBox cbTrx20
        {
            get { return _cbTrx20; }
            set
            {
                _cbTrx20 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx19;

        internal System.Windows.Forms.Label lblTrx19
        {
            get { return _lblTrx19; }
            set
            {
                _lblTrx19 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx19;

        internal System.Windows.Forms.CheckBox cbTrx19
        {
            get { return _cbTrx19; }
            set
            {
                _cbTrx19 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx18;

        internal System.Windows.Forms.Label lblTrx18
        {
            get { return _lblTrx18; }
            set
            {
                _lblTrx18 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx18;

        internal System.Windows.Forms.CheckBox cbTrx18
        {
            get { return _cbTrx18; }
            set
            {
                _cbTrx18 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx17;

        internal System.Windows.Forms.Label lblTrx17
        {
            get { return _lblTrx17; }
            set
            {
                _lblTrx17 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx17;

        internal System.Windows.Forms.CheckBox cbTrx17
        {
            get { return _cbTrx17; }
            set
            {
                _cbTrx17 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrxGroup3;

        internal System.Windows.Forms.CheckBox cbTrxGroup3
        {
            get { return _cbTrxGroup3; }
            set
            {
                _cbTrxGroup3 = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbTrxGroup2;

        internal System.Windows.Forms.GroupBox gbTrxGroup2
        {
            get { return _gbTrxGroup2; }
            set
            {
                _gbTrxGroup2 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx16;

        internal System.Windows.Forms.Label lblTrx16
        {
            get { return _lblTrx16; }
            set
            {
                _lblTrx16 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx16;

        internal System.Windows.Forms.CheckBox cbTrx16
        {
            get { return _cbTrx16; }
            set
            {
                _cbTrx16 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx15;

        internal System.Windows.Forms.Label lblTrx15
        {
            get { return _lblTrx15; }
            set
            {
                _lblTrx15 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx15;

        internal System.Windows.Forms.CheckBox cbTrx15
        {
            get { return _cbTrx15; }
            set
            {
                _cbTrx15 = value;
            }
        }
        /// <summary>
        /// These controls have no wrapping property. They are reachable only through these private
        /// fields inside frmMain, and no accessor here attaches handlers to them.
        /// </summary>
        private System.Windows.Forms.Label _lblTrx14;
        private System.Windows.Forms.CheckBox _cbTrx14;
        private System.Windows.Forms.Label _lblTrx13;
        private System.Windows.Forms.CheckBox _cbTrx13;
        private System.Windows.Forms.Label _lblTrx12;
        private System.Windows.Forms.CheckBox _cbTrx12;
        private System.Windows.Forms.Label _lblTrx11;
        private System.Windows.Forms.CheckBox _cbTrx11;
        private System.Windows.Forms.Label _lblTrx10;
        private System.Windows.Forms.CheckBox _cbTrx10;
        private System.Windows.Forms.Label _lblTrx9;
        private System.Windows.Forms.CheckBox _cbTrx9;
        private System.Windows.Forms.CheckBox _cbTrxGroup2;
        private System.Windows.Forms.ToolStripMenuItem _ExitToolStripMenuItem;
        private System.Windows.Forms.Button _btnBaseStationConnect;
        private System.Windows.Forms.Label _lblBsName;
        private System.Windows.Forms.Label _lblBsAddress;
        private System.Windows.Forms.ComboBox _cbBsConnection;
        private System.Windows.Forms.Label _lblBsType;
        private System.Windows.Forms.TextBox _txtBsType;
        private System.Windows.Forms.Label _lblBsSwid;
        private System.Windows.Forms.TextBox _txtBsSwid;
        private System.Windows.Forms.Label _lblBsHwid;
        private System.Windows.Forms.TextBox _txtBsHwid;
        private System.Windows.Forms.Button _btnBaseStationReboot;
        private System.Windows.Forms.TextBox _txtBsName;
        private System.Windows.Forms.TextBox _txtBsConnection;
        private System.Windows.Forms.TabControl _tabTrxAndConn;
        private System.Windows.Forms.TabPage _tabTrx;
        private System.Windows.Forms.TabPage _tabConn;
        private System.Windows.Forms.TextBox _txtConnectionStatus;
        private System.Windows.Forms.ProgressBar _ProgBar;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// directly but blocks the form while it runs.
        /// </summary>
        private System.Windows.Forms.Timer _exitTimer;
        private System.Windows.Forms.Button _btnCalibrate;
        private System.Windows.Forms.TabPage _tabFAT;
        private System.Windows.Forms.GroupBox _gbFalseAckTest;
        private System.Windows.Forms.Button _btnFalseAckTest;
        private System.Windows.Forms.Label _Label6;
        private System.Windows.Forms.ListView _lvFAT;
        private System.Windows.Forms.Label _Label3;
        private System.Windows.Forms.TextBox _txtFATacksRec;
        private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.TextBox _txtFATframesSent;
        private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.TextBox _txtFATframesToSend;
        private System.Windows.Forms.ColumnHeader _ColumnHeader1;
        private System.Windows.Forms.ColumnHeader _ColumnHeader2;
        private System.Windows.Forms.Button _bntExit;
        private System.Windows.Forms.TabPage _tabIRL;
        private System.Windows.Forms.Timer _testTimeoutTimer;
        private System.Windows.Forms.TabPage _tabIpReg;
        private System.Windows.Forms.StatusStrip _StatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel _StatusBar;
        private System.Windows.Forms.Button _bntLEDtoggle;
        private System.Windows.Forms.ToolStripMenuItem _RescanCOMPortsToolStripMenuItem;
        private System.Windows.Forms.TabPage _tabFwUpgrade;
        private System.Windows.Forms.ToolStripMenuItem _IRLinkTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _BaseStationIPRegistrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ActiveNetworkInterfaceToolStripMenuItem1;

        internal System.Windows.Forms.ToolStripMenuItem ActiveNetworkInterfaceToolStripMenuItem1
        {
            get { return _ActiveNetworkInterfaceToolStripMenuItem1; }
            set
            {
                _ActiveNetworkInterfaceToolStripMenuItem1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ShowACKStrengthToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ShowACKStrengthToolStripMenuItem
        {
            get { return _ShowACKStrengthToolStripMenuItem; }
            set
            {
                _ShowACKStrengthToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _FalseACKTestToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem FalseACKTestToolStripMenuItem
        {
            get { return _FalseACKTestToolStripMenuItem; }
            set
            {
                _FalseACKTestToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.DataGridViewImageColumn _DataGridViewTextBoxColumn1;

        /// <summary>
        /// Despite its name, this is a DataGridViewImageColumn. Values placed in its cells are
        /// formatted as images, not text.
        /// </summary>
        internal System.Windows.Forms.DataGridViewImageColumn DataGridViewTextBoxColumn1
        {
            get { return _DataGridViewTextBoxColumn1; }
            // A private setter means only frmMain can replace this column; other classes in the
            // assembly can only read it.
            private set
            {
                _DataGridViewTextBoxColumn1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _BaseStationToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem BaseStationToolStripMenuItem
        {
            get { return _BaseStationToolStripMenuItem; }
            set
            {
                _BaseStationToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolTip _ToolTip1;

        internal System.Windows.Forms.ToolTip ToolTip1
        {
            get { return _ToolTip1; }
            set
            {
                _ToolTip1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PingMCUInsteadOfASICToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PingMCUInsteadOfASICToolStripMenuItem
        {
            get { return _PingMCUInsteadOfASICToolStripMenuItem; }
            set
            {
                _PingMCUInsteadOfASICToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _TRXToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem TRXToolStripMenuItem
        {
            get { return _TRXToolStripMenuItem; }
            set
            {
                _TRXToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PingASICforDMESLToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PingASICforDMESLToolStripMenuItem
        {
            get { return _PingASICforDMESLToolStripMenuItem; }
            set
            {
                _PingASICforDMESLToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ProtocolToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ProtocolToolStripMenuItem
        {
            get { return _ProtocolToolStripMenuItem; }
            set
            {
                _ProtocolToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PPM4ToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PPM4ToolStripMenuItem
        {
            get { return _PPM4ToolStripMenuItem; }
            set
            {
                // The same remove, assign, add order as the other bound items. The old item must
                // be unhooked while the field still points at it.
                if (_PPM4ToolStripMenuItem != null)
                {
                    _PPM4ToolStripMenuItem.Click -= PPM4ToolStripMenuItem_Click;
                }
                _PPM4ToolStripMenuItem = value;
                if (_PPM4ToolStripMenuItem != null)
                {
                    _PPM4ToolStripMenuItem.Click += PPM4ToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PPM16ToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PPM16ToolStripMenuItem
        {
            get { return _PPM16ToolStripMenuItem; }
            set
            {
                // Bound to its own handler, separate from the PPM4 item. Replacing one item leaves
                // the other's subscription untouched.
                if (_PPM16ToolStripMenuItem != null)
                {
                    _PPM16ToolStripMenuItem.Click -= PPM16ToolStripMenuItem_Click;
                }
                _PPM16ToolStripMenuItem = value;
                if (_PPM16ToolStripMenuItem != null)
                {
                    _PPM16ToolStripMenuItem.Click += PPM16ToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MCMIToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem MCMIToolStripMenuItem
        {
            get { return _MCMIToolStripMenuItem; }
            set
            {
                // Assigning null leaves the MCMI item with no handler attached by this setter.
                if (_MCMIToolStripMenuItem != null)
                {
                    _MCMIToolStripMenuItem.Click -= MCMIToolStripMenuItem_Click;
                }
                _MCMIToolStripMenuItem = value;
                if (_MCMIToolStripMenuItem != null)
                {
                    _MCMIToolStripMenuItem.Click += MCMIToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PingSegmentToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PingSegmentToolStripMenuItem
        {
            get { return _PingSegmentToolStripMenuItem; }
            set
            {
                _PingSegmentToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _SetReportsRootDirectoryToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem SetReportsRootDirectoryToolStripMenuItem
        {
            get { return _SetReportsRootDirectoryToolStripMenuItem; }
            set
            {
                // The old menu item is unhooked before the field is replaced, so a discarded item
                // can no longer open the folder dialog.
                if (_SetReportsRootDirectoryToolStripMenuItem != null)
                {
                    _SetReportsRootDirectoryToolStripMenuItem.Click -= SetReportsRootDirectoryToolStripMenuItem_Click;
                }
                _SetReportsRootDirectoryToolStripMenuItem = value;
                if (_SetReportsRootDirectoryToolStripMenuItem != null)
                {
                    _SetReportsRootDirectoryToolStripMenuItem.Click += SetReportsRootDirectoryToolStripMenuItem_Click;
                }
            }
        }
        /// <summary>
        /// A FolderBrowserDialog returns the chosen folder only through SelectedPath after
        /// ShowDialog reports OK. A cancelled dialog leaves SelectedPath as it was.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _ReportsRootDialog;

        internal System.Windows.Forms.FolderBrowserDialog ReportsRootDialog
        {
            get { return _ReportsRootDialog; }
            set
            {
                _ReportsRootDialog = value;
            }
        }
        private System.Windows.Forms.ComboBox _ComboBoxSubcell;

        internal System.Windows.Forms.ComboBox ComboBoxSubcell
        {
            get { return _ComboBoxSubcell; }
            set
            {
                // Both handlers are detached together and reattached together. A third event added
                // here must go into both blocks, or a replaced combo box would keep firing it.
                if (_ComboBoxSubcell != null)
                {
                    _ComboBoxSubcell.SelectedIndexChanged -= ComboBoxSubcell_SelectedIndexChanged;
                    _ComboBoxSubcell.DropDown -= ComboBoxSubcell_DropDown;
                }
                _ComboBoxSubcell = value;
                if (_ComboBoxSubcell != null)
                {
                    // SelectedIndexChanged is raised for index changes made from code as well as
                    // by the user, so setting SelectedIndex programmatically also runs the
                    // handler.
                    _ComboBoxSubcell.SelectedIndexChanged += ComboBoxSubcell_SelectedIndexChanged;
                    // DropDown is raised just before the list opens, so items changed in the
                    // handler are the ones the user sees in that opening.
                    _ComboBoxSubcell.DropDown += ComboBoxSubcell_DropDown;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ViewTestReportToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ViewTestReportToolStripMenuItem
        {
            get { return _ViewTestReportToolStripMenuItem; }
            set
            {
                // Detaching before reassignment keeps a replaced menu item from still invoking
                // ViewTestReportToolStripMenuItem_Click.
                if (_ViewTestReportToolStripMenuItem != null)
                {
                    _ViewTestReportToolStripMenuItem.Click -= ViewTestReportToolStripMenuItem_Click;
                }
                _ViewTestReportToolStripMenuItem = value;
                if (_ViewTestReportToolStripMenuItem != null)
                {
                    _ViewTestReportToolStripMenuItem.Click += ViewTestReportToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _BSCommandToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem BSCommandToolStripMenuItem
        {
            get { return _BSCommandToolStripMenuItem; }
            set
            {
                // Same detach-first rule. Without it, both the old and the new item would run
                // BSCommandToolStripMenuItem_Click.
                if (_BSCommandToolStripMenuItem != null)
                {
                    _BSCommandToolStripMenuItem.Click -= BSCommandToolStripMenuItem_Click;
                }
                _BSCommandToolStripMenuItem = value;
                if (_BSCommandToolStripMenuItem != null)
                {
                    _BSCommandToolStripMenuItem.Click += BSCommandToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _TRX50ToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem TRX50ToolStripMenuItem
        {
            get { return _TRX50ToolStripMenuItem; }
            set
            {
                _TRX50ToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _TRX50DumpEEPROMToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem TRX50DumpEEPROMToolStripMenuItem
        {
            get { return _TRX50DumpEEPROMToolStripMenuItem; }
            set
            {
                // The handler follows whichever item is currently stored. Null detaches it without
                // attaching anything.
                if (_TRX50DumpEEPROMToolStripMenuItem != null)
                {
                    _TRX50DumpEEPROMToolStripMenuItem.Click -= TRX50DumpEEPROMToolStripMenuItem_Click;
                }
                _TRX50DumpEEPROMToolStripMenuItem = value;
                if (_TRX50DumpEEPROMToolStripMenuItem != null)
                {
                    _TRX50DumpEEPROMToolStripMenuItem.Click += TRX50DumpEEPROMToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem1;

        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1
        {
            get { return _ToolStripMenuItem1; }
            set
            {
                _ToolStripMenuItem1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _EnableC3ModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem EnableC3ModeToolStripMenuItem
        {
            get { return _EnableC3ModeToolStripMenuItem; }
            set
            {
                // Enable and Disable items each have their own handler and are bound
                // independently. Replacing one does not alter the other's subscription.
                if (_EnableC3ModeToolStripMenuItem != null)
                {
                    _EnableC3ModeToolStripMenuItem.Click -= EnableC3ModeToolStripMenuItem_Click;
                }
                _EnableC3ModeToolStripMenuItem = value;
                if (_EnableC3ModeToolStripMenuItem != null)
                {
                    _EnableC3ModeToolStripMenuItem.Click += EnableC3ModeToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _DisableC3ModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem DisableC3ModeToolStripMenuItem
        {
            get { return _DisableC3ModeToolStripMenuItem; }
            set
            {
                // Bound separately from the Enable item; both must be assigned for both actions to
                // respond.
                if (_DisableC3ModeToolStripMenuItem != null)
                {
                    _DisableC3ModeToolStripMenuItem.Click -= DisableC3ModeToolStripMenuItem_Click;
                }
                _DisableC3ModeToolStripMenuItem = value;
                if (_DisableC3ModeToolStripMenuItem != null)
                {
                    _DisableC3ModeToolStripMenuItem.Click += DisableC3ModeToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem4;

        internal System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem4
        {
            get { return _ToolStripMenuItem4; }
            set
            {
                _ToolStripMenuItem4 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _EnableOldDmModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem EnableOldDmModeToolStripMenuItem
        {
            get { return _EnableOldDmModeToolStripMenuItem; }
            set
            {
                // Same independent binding as the C3 pair: this item's handler is tied only to
                // this field.
                if (_EnableOldDmModeToolStripMenuItem != null)
                {
                    _EnableOldDmModeToolStripMenuItem.Click -= EnableOldDmModeToolStripMenuItem_Click;
                }
                _EnableOldDmModeToolStripMenuItem = value;
                if (_EnableOldDmModeToolStripMenuItem != null)
                {
                    _EnableOldDmModeToolStripMenuItem.Click += EnableOldDmModeToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _DisableOldDmModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem DisableOldDmModeToolStripMenuItem
        {
            get { return _DisableOldDmModeToolStripMenuItem; }
            set
            {
                // Detached and reattached on its own, without regard to the Enable item's state.
                if (_DisableOldDmModeToolStripMenuItem != null)
                {
                    _DisableOldDmModeToolStripMenuItem.Click -= DisableOldDmModeToolStripMenuItem_Click;
                }
                _DisableOldDmModeToolStripMenuItem = value;
                if (_DisableOldDmModeToolStripMenuItem != null)
                {
                    _DisableOldDmModeToolStripMenuItem.Click += DisableOldDmModeToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _TRXLocalCommandToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem TRXLocalCommandToolStripMenuItem
        {
            get { return _TRXLocalCommandToolStripMenuItem; }
            set
            {
                // The old item's Click is removed first, so a replaced item cannot still start
                // TRXLocalCommandToolStripMenuItem_Click.
                if (_TRXLocalCommandToolStripMenuItem != null)
                {
                    _TRXLocalCommandToolStripMenuItem.Click -= TRXLocalCommandToolStripMenuItem_Click;
                }
                _TRXLocalCommandToolStripMenuItem = value;
                if (_TRXLocalCommandToolStripMenuItem != null)
                {
                    _TRXLocalCommandToolStripMenuItem.Click += TRXLocalCommandToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _UserManualToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem UserManualToolStripMenuItem
        {
            get { return _UserManualToolStripMenuItem; }
            set
            {
                // Follows the same remove, assign, add order. A null value leaves the help item
                // without this handler.
                if (_UserManualToolStripMenuItem != null)
                {
                    _UserManualToolStripMenuItem.Click -= UserManualToolStripMenuItem_Click;
                }
                _UserManualToolStripMenuItem = value;
                if (_UserManualToolStripMenuItem != null)
                {
                    _UserManualToolStripMenuItem.Click += UserManualToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _AboutToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem
        {
            get { return _AboutToolStripMenuItem; }
            set
            {
                // Detach-first keeps AboutToolStripMenuItem_Click attached to at most the item
                // currently stored here, as far as this setter is concerned.
                if (_AboutToolStripMenuItem != null)
                {
                    _AboutToolStripMenuItem.Click -= AboutToolStripMenuItem_Click;
                }
                _AboutToolStripMenuItem = value;
                if (_AboutToolStripMenuItem != null)
                {
                    _AboutToolStripMenuItem.Click += AboutToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _SetHostnameToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem SetHostnameToolStripMenuItem
        {
            get { return _SetHostnameToolStripMenuItem; }
            set
            {
                // The handler moves with the field. Assigning a new item unhooks the previous one
                // before hooking the new one.
                if (_SetHostnameToolStripMenuItem != null)
                {
                    _SetHostnameToolStripMenuItem.Click -= SetHostnameToolStripMenuItem_Click;
                }
                _SetHostnameToolStripMenuItem = value;
                if (_SetHostnameToolStripMenuItem != null)
                {
                    _SetHostnameToolStripMenuItem.Click += SetHostnameToolStripMenuItem_Click;
                }
            }
        }
        /// <summary>
        /// Starts at zero with each form instance and is not reset by anything in this file.
        /// </summary>
        int mActivationCount;
        private Microsoft.VisualBasic.CompilerServices.StaticLocalInitFlag ed;

    }

}
