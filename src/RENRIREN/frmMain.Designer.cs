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
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this._MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this._FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._SetReportsRootDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._SetHostnameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ActiveNetworkInterfaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this._RescanCOMPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._SetServerAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._BaseStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BaseStationIPRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShowACKStrengthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._PingMCUInsteadOfASICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._PingASICforDMESLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._TRXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._APSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._IPSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._IRLTE5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._IRLTDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._PPM4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._PPM16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._MCMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._PingSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._BSCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._TRX50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._TRX50DumpEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this._EnableC3ModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._DisableC3ModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this._EnableOldDmModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._DisableOldDmModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._UTRXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._EnableBeaconSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._GetStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._UserManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._gbInfra = new System.Windows.Forms.GroupBox();
			this._gbSelectTrx = new System.Windows.Forms.GroupBox();
			this._ComboBoxSubcell = new System.Windows.Forms.ComboBox();
			this._gbBaseStation = new System.Windows.Forms.GroupBox();
			this._txtBsMacAddress = new System.Windows.Forms.TextBox();
			this._lblBsMacAddress = new System.Windows.Forms.Label();
			this._lblBsHostname = new System.Windows.Forms.Label();
			this._txtBsHostname = new System.Windows.Forms.TextBox();
			this._btnRebootTrx = new System.Windows.Forms.Button();
			this._btnBaseStationConnect = new System.Windows.Forms.Button();
			this._lblBsName = new System.Windows.Forms.Label();
			this._lblBsAddress = new System.Windows.Forms.Label();
			this._cbBsConnection = new System.Windows.Forms.ComboBox();
			this._lblBsType = new System.Windows.Forms.Label();
			this._txtBsType = new System.Windows.Forms.TextBox();
			this._lblBsSwid = new System.Windows.Forms.Label();
			this._txtBsSwid = new System.Windows.Forms.TextBox();
			this._lblBsHwid = new System.Windows.Forms.Label();
			this._txtBsHwid = new System.Windows.Forms.TextBox();
			this._btnBaseStationReboot = new System.Windows.Forms.Button();
			this._txtBsName = new System.Windows.Forms.TextBox();
			this._txtBsConnection = new System.Windows.Forms.TextBox();
			this._tabTrxAndConn = new System.Windows.Forms.TabControl();
			this._tabBeacon = new System.Windows.Forms.TabPage();
			this._btnBeaconRefreshTable = new System.Windows.Forms.Button();
			this._dgvBeacon = new System.Windows.Forms.DataGridView();
			this._DataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._DataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
			this._tabConn = new System.Windows.Forms.TabPage();
			this._txtConnectionStatus = new System.Windows.Forms.TextBox();
			this._tabFAT = new System.Windows.Forms.TabPage();
			this._gbFalseAckTest = new System.Windows.Forms.GroupBox();
			this.btnFalseAckTest = new System.Windows.Forms.Button();
			this._Label6 = new System.Windows.Forms.Label();
			this._lvFAT = new System.Windows.Forms.ListView();
			this._ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this._ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this._TestLabel = new System.Windows.Forms.ColumnHeader();
			this._Label3 = new System.Windows.Forms.Label();
			this._txtFATacksRec = new System.Windows.Forms.TextBox();
			this._Label2 = new System.Windows.Forms.Label();
			this._txtFATframesSent = new System.Windows.Forms.TextBox();
			this._Label1 = new System.Windows.Forms.Label();
			this._txtFATframesToSend = new System.Windows.Forms.TextBox();
			this._tabIpReg = new System.Windows.Forms.TabPage();
			this._tabFwUpgrade = new System.Windows.Forms.TabPage();
			this._tabIRL = new System.Windows.Forms.TabPage();
			this.bntExit = new System.Windows.Forms.Button();
			this._ProgBar = new System.Windows.Forms.ProgressBar();
			this._StatusStrip = new System.Windows.Forms.StatusStrip();
			this._StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this._exitTimer = new System.Windows.Forms.Timer(this.components);
			this._bntLEDtoggle = new System.Windows.Forms.Button();
			this.btnCalibrate = new System.Windows.Forms.Button();
			this._testTimeoutTimer = new System.Windows.Forms.Timer(this.components);
			this._ReportsRootDialog = new System.Windows.Forms.FolderBrowserDialog();
			this._ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._MenuStrip1.SuspendLayout();
			this._gbInfra.SuspendLayout();
			this._gbSelectTrx.SuspendLayout();
			this._gbBaseStation.SuspendLayout();
			this._tabTrxAndConn.SuspendLayout();
			this._tabBeacon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._dgvBeacon).BeginInit();
			this._tabConn.SuspendLayout();
			this._tabFAT.SuspendLayout();
			this._gbFalseAckTest.SuspendLayout();
			this.SuspendLayout();
			//
			//MenuStrip1
			//
			this._MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._FileToolStripMenuItem,
				this._SettingsToolStripMenuItem,
				this._HelpToolStripMenuItem
			});
			this._MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this._MenuStrip1.Name = "_MenuStrip1";
			this._MenuStrip1.Size = new System.Drawing.Size(1000, 24);
			this._MenuStrip1.TabIndex = 48;
			this._MenuStrip1.Text = "MenuStrip1";
			//
			//FileToolStripMenuItem
			//
			this._FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._SetReportsRootDirectoryToolStripMenuItem,
				this._SetHostnameToolStripMenuItem,
				this._ActiveNetworkInterfaceToolStripMenuItem1,
				this._RescanCOMPortsToolStripMenuItem,
				this._SetServerAddressToolStripMenuItem,
				this._ExitToolStripMenuItem
			});
			this._FileToolStripMenuItem.Name = "_FileToolStripMenuItem";
			this._FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this._FileToolStripMenuItem.Text = "File";
			//
			//SetReportsRootDirectoryToolStripMenuItem
			//
			this._SetReportsRootDirectoryToolStripMenuItem.Name = "_SetReportsRootDirectoryToolStripMenuItem";
			this._SetReportsRootDirectoryToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this._SetReportsRootDirectoryToolStripMenuItem.Text = "Set Reports Root Directory";
			//
			//SetHostnameToolStripMenuItem
			//
			this._SetHostnameToolStripMenuItem.Name = "_SetHostnameToolStripMenuItem";
			this._SetHostnameToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this._SetHostnameToolStripMenuItem.Text = "Set Hostname";
			//
			//ActiveNetworkInterfaceToolStripMenuItem1
			//
			this._ActiveNetworkInterfaceToolStripMenuItem1.Name = "_ActiveNetworkInterfaceToolStripMenuItem1";
			this._ActiveNetworkInterfaceToolStripMenuItem1.Size = new System.Drawing.Size(237, 22);
			this._ActiveNetworkInterfaceToolStripMenuItem1.Text = "Network Interface Selection";
			//
			//RescanCOMPortsToolStripMenuItem
			//
			this._RescanCOMPortsToolStripMenuItem.Name = "_RescanCOMPortsToolStripMenuItem";
			this._RescanCOMPortsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this._RescanCOMPortsToolStripMenuItem.Text = "Rescan COM Ports";
			//
			//SetServerAddressToolStripMenuItem
			//
			this._SetServerAddressToolStripMenuItem.Name = "_SetServerAddressToolStripMenuItem";
			this._SetServerAddressToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this._SetServerAddressToolStripMenuItem.Text = "Set Firmware Server Address";
			//
			//ExitToolStripMenuItem
			//
			this._ExitToolStripMenuItem.Name = "_ExitToolStripMenuItem";
			this._ExitToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
			this._ExitToolStripMenuItem.Text = "Exit";
			//
			//SettingsToolStripMenuItem
			//
			this._SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._BaseStationToolStripMenuItem,
				this._BaseStationIPRegistrationToolStripMenuItem,
				this._ShowACKStrengthToolStripMenuItem,
				this._PingMCUInsteadOfASICToolStripMenuItem,
				this._PingASICforDMESLToolStripMenuItem,
				this._TRXToolStripMenuItem,
				this._APSettingsToolStripMenuItem,
				this._IPSettingsToolStripMenuItem,
				this._ToolStripSeparator1,
				this._IRLTE5ToolStripMenuItem,
				this._IRLTDefaultToolStripMenuItem,
				this._ProtocolToolStripMenuItem,
				this._PingSegmentToolStripMenuItem,
				this._BSCommandToolStripMenuItem,
				this._UTRXToolStripMenuItem
			});
			this._SettingsToolStripMenuItem.Name = "_SettingsToolStripMenuItem";
			this._SettingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this._SettingsToolStripMenuItem.Text = "Settings";
			//
			//BaseStationToolStripMenuItem
			//
			this._BaseStationToolStripMenuItem.Name = "_BaseStationToolStripMenuItem";
			this._BaseStationToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._BaseStationToolStripMenuItem.Text = "Base Station";
			//
			//BaseStationIPRegistrationToolStripMenuItem
			//
			this._BaseStationIPRegistrationToolStripMenuItem.Name = "_BaseStationIPRegistrationToolStripMenuItem";
			this._BaseStationIPRegistrationToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._BaseStationIPRegistrationToolStripMenuItem.Text = "Base Station IP Registration";
			//
			//ShowACKStrengthToolStripMenuItem
			//
			this._ShowACKStrengthToolStripMenuItem.Name = "_ShowACKStrengthToolStripMenuItem";
			this._ShowACKStrengthToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._ShowACKStrengthToolStripMenuItem.Text = "Show ACK Strength";
			//
			//PingMCUInsteadOfASICToolStripMenuItem
			//
			this._PingMCUInsteadOfASICToolStripMenuItem.Name = "_PingMCUInsteadOfASICToolStripMenuItem";
			this._PingMCUInsteadOfASICToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._PingMCUInsteadOfASICToolStripMenuItem.Text = "Ping MCU Instead of ASIC";
			this._PingMCUInsteadOfASICToolStripMenuItem.Checked = true;
			this._PingMCUInsteadOfASICToolStripMenuItem.CheckOnClick = true;
			this._PingMCUInsteadOfASICToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			//
			//PingASICforDMESLToolStripMenuItem
			//
			this._PingASICforDMESLToolStripMenuItem.Name = "_PingASICforDMESLToolStripMenuItem";
			this._PingASICforDMESLToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._PingASICforDMESLToolStripMenuItem.Text = "Ping ASIC for DMESL";
			this._PingASICforDMESLToolStripMenuItem.Visible = false;
			//
			//TRXToolStripMenuItem
			//
			this._TRXToolStripMenuItem.Name = "_TRXToolStripMenuItem";
			this._TRXToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._TRXToolStripMenuItem.Text = "TRX";
			//
			//APSettingsToolStripMenuItem
			//
			this._APSettingsToolStripMenuItem.Name = "_APSettingsToolStripMenuItem";
			this._APSettingsToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._APSettingsToolStripMenuItem.Text = "AP Settings";
			this._APSettingsToolStripMenuItem.Visible = false;
			//
			//IPSettingsToolStripMenuItem
			//
			this._IPSettingsToolStripMenuItem.Name = "_IPSettingsToolStripMenuItem";
			this._IPSettingsToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._IPSettingsToolStripMenuItem.Text = "IP Settings";
			this._IPSettingsToolStripMenuItem.Visible = false;
			//
			//ToolStripSeparator1
			//
			this._ToolStripSeparator1.Name = "_ToolStripSeparator1";
			this._ToolStripSeparator1.Size = new System.Drawing.Size(244, 6);
			this._ToolStripSeparator1.Visible = false;
			//
			//IRLTE5ToolStripMenuItem
			//
			this._IRLTE5ToolStripMenuItem.Name = "_IRLTE5ToolStripMenuItem";
			this._IRLTE5ToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._IRLTE5ToolStripMenuItem.Text = "IRLTest e5";
			this._IRLTE5ToolStripMenuItem.Visible = false;
			//
			//IRLTDefaultToolStripMenuItem
			//
			this._IRLTDefaultToolStripMenuItem.Name = "_IRLTDefaultToolStripMenuItem";
			this._IRLTDefaultToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._IRLTDefaultToolStripMenuItem.Text = "IRLT Default";
			this._IRLTDefaultToolStripMenuItem.Visible = false;
			//
			//ProtocolToolStripMenuItem
			//
			this._ProtocolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._PPM4ToolStripMenuItem,
				this._PPM16ToolStripMenuItem,
				this._MCMIToolStripMenuItem
			});
			this._ProtocolToolStripMenuItem.Name = "_ProtocolToolStripMenuItem";
			this._ProtocolToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._ProtocolToolStripMenuItem.Text = "Protocol";
			//
			//PPM4ToolStripMenuItem
			//
			this._PPM4ToolStripMenuItem.Name = "_PPM4ToolStripMenuItem";
			this._PPM4ToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this._PPM4ToolStripMenuItem.Text = "PPM4";
			//
			//PPM16ToolStripMenuItem
			//
			this._PPM16ToolStripMenuItem.Name = "_PPM16ToolStripMenuItem";
			this._PPM16ToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this._PPM16ToolStripMenuItem.Text = "PPM16";
			//
			//MCMIToolStripMenuItem
			//
			this._MCMIToolStripMenuItem.Name = "_MCMIToolStripMenuItem";
			this._MCMIToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this._MCMIToolStripMenuItem.Text = "MCMI";
			//
			//PingSegmentToolStripMenuItem
			//
			this._PingSegmentToolStripMenuItem.Name = "_PingSegmentToolStripMenuItem";
			this._PingSegmentToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._PingSegmentToolStripMenuItem.Text = "PingSegment";
			//
			//BSCommandToolStripMenuItem
			//
			this._BSCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._TRX50ToolStripMenuItem,
				this._TRX50DumpEEPROMToolStripMenuItem,
				this._ToolStripMenuItem1,
				this._EnableC3ModeToolStripMenuItem,
				this._DisableC3ModeToolStripMenuItem,
				this._ToolStripMenuItem4,
				this._EnableOldDmModeToolStripMenuItem,
				this._DisableOldDmModeToolStripMenuItem,
				this._EnableBeaconSupportToolStripMenuItem,
				this._GetStatisticsToolStripMenuItem
			});
			this._BSCommandToolStripMenuItem.Name = "_BSCommandToolStripMenuItem";
			this._BSCommandToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._BSCommandToolStripMenuItem.Text = "BaseStation Command";
			//
			//TRX50ToolStripMenuItem
			//
			this._TRX50ToolStripMenuItem.Name = "_TRX50ToolStripMenuItem";
			this._TRX50ToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._TRX50ToolStripMenuItem.Text = "TRX50 Frame HW Reset";
			//
			//TRX50DumpEEPROMToolStripMenuItem
			//
			this._TRX50DumpEEPROMToolStripMenuItem.Name = "_TRX50DumpEEPROMToolStripMenuItem";
			this._TRX50DumpEEPROMToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._TRX50DumpEEPROMToolStripMenuItem.Text = "TRX50 DumpEEPROM";
			//
			//ToolStripMenuItem1
			//
			this._ToolStripMenuItem1.Name = "_ToolStripMenuItem1";
			this._ToolStripMenuItem1.Size = new System.Drawing.Size(218, 6);
			//
			//EnableC3ModeToolStripMenuItem
			//
			this._EnableC3ModeToolStripMenuItem.Name = "_EnableC3ModeToolStripMenuItem";
			this._EnableC3ModeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._EnableC3ModeToolStripMenuItem.Text = "Enable C3 Mode";
			//
			//DisableC3ModeToolStripMenuItem
			//
			this._DisableC3ModeToolStripMenuItem.Name = "_DisableC3ModeToolStripMenuItem";
			this._DisableC3ModeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._DisableC3ModeToolStripMenuItem.Text = "Disable C3 Mode";
			//
			//ToolStripMenuItem4
			//
			this._ToolStripMenuItem4.Name = "_ToolStripMenuItem4";
			this._ToolStripMenuItem4.Size = new System.Drawing.Size(218, 6);
			//
			//EnableOldDmModeToolStripMenuItem
			//
			this._EnableOldDmModeToolStripMenuItem.Name = "_EnableOldDmModeToolStripMenuItem";
			this._EnableOldDmModeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._EnableOldDmModeToolStripMenuItem.Text = "Enable OldDm Mode";
			//
			//DisableOldDmModeToolStripMenuItem
			//
			this._DisableOldDmModeToolStripMenuItem.Name = "_DisableOldDmModeToolStripMenuItem";
			this._DisableOldDmModeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._DisableOldDmModeToolStripMenuItem.Text = "Disable OldDm Mode";
			//
			//EnableBeaconSupportToolStripMenuItem
			//
			this._EnableBeaconSupportToolStripMenuItem.Name = "_EnableBeaconSupportToolStripMenuItem";
			this._EnableBeaconSupportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._EnableBeaconSupportToolStripMenuItem.Text = "Enable Beacon Support";
			//
			//GetStatisticsToolStripMenuItem
			//
			this._GetStatisticsToolStripMenuItem.Name = "_GetStatisticsToolStripMenuItem";
			this._GetStatisticsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this._GetStatisticsToolStripMenuItem.Text = "Get Statistics";
			//
			//UTRXToolStripMenuItem
			//
			this._UTRXToolStripMenuItem.Name = "_UTRXToolStripMenuItem";
			this._UTRXToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
			this._UTRXToolStripMenuItem.Text = "UTRX";
			//
			//HelpToolStripMenuItem
			//
			this._HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._UserManualToolStripMenuItem,
				this._AboutToolStripMenuItem
			});
			this._HelpToolStripMenuItem.Name = "_HelpToolStripMenuItem";
			this._HelpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this._HelpToolStripMenuItem.Text = "Help";
			//
			//UserManualToolStripMenuItem
			//
			this._UserManualToolStripMenuItem.Name = "_UserManualToolStripMenuItem";
			this._UserManualToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this._UserManualToolStripMenuItem.Text = "User Manual";
			//
			//AboutToolStripMenuItem
			//
			this._AboutToolStripMenuItem.Name = "_AboutToolStripMenuItem";
			this._AboutToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this._AboutToolStripMenuItem.Text = "About";
			//
			//gbInfra
			//
			this._gbInfra.Controls.Add(this._gbSelectTrx);
			this._gbInfra.Controls.Add(this._gbBaseStation);
			this._gbInfra.Location = new System.Drawing.Point(17, 27);
			this._gbInfra.Name = "_gbInfra";
			this._gbInfra.Size = new System.Drawing.Size(534, 248);
			this._gbInfra.TabIndex = 52;
			this._gbInfra.TabStop = false;
			this._gbInfra.Text = "Infrastructure";
			//
			//gbSelectTrx
			//
			this._gbSelectTrx.Controls.Add(this._ComboBoxSubcell);
			this._gbSelectTrx.Location = new System.Drawing.Point(270, 16);
			this._gbSelectTrx.Name = "_gbSelectTrx";
			this._gbSelectTrx.Size = new System.Drawing.Size(258, 104);
			this._gbSelectTrx.TabIndex = 57;
			this._gbSelectTrx.TabStop = false;
			this._gbSelectTrx.Text = "Select TRX for Testing";
			//
			//ComboBoxSubcell
			//
			this._ComboBoxSubcell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._ComboBoxSubcell.Location = new System.Drawing.Point(8, 24);
			this._ComboBoxSubcell.Name = "_ComboBoxSubcell";
			this._ComboBoxSubcell.Size = new System.Drawing.Size(232, 21);
			this._ComboBoxSubcell.TabIndex = 0;
			//
			//gbBaseStation
			//
			this._gbBaseStation.Controls.Add(this._txtBsMacAddress);
			this._gbBaseStation.Controls.Add(this._lblBsMacAddress);
			this._gbBaseStation.Controls.Add(this._lblBsHostname);
			this._gbBaseStation.Controls.Add(this._txtBsHostname);
			this._gbBaseStation.Controls.Add(this._btnRebootTrx);
			this._gbBaseStation.Controls.Add(this._btnBaseStationConnect);
			this._gbBaseStation.Controls.Add(this._lblBsName);
			this._gbBaseStation.Controls.Add(this._lblBsAddress);
			this._gbBaseStation.Controls.Add(this._cbBsConnection);
			this._gbBaseStation.Controls.Add(this._lblBsType);
			this._gbBaseStation.Controls.Add(this._txtBsType);
			this._gbBaseStation.Controls.Add(this._lblBsSwid);
			this._gbBaseStation.Controls.Add(this._txtBsSwid);
			this._gbBaseStation.Controls.Add(this._lblBsHwid);
			this._gbBaseStation.Controls.Add(this._txtBsHwid);
			this._gbBaseStation.Controls.Add(this._btnBaseStationReboot);
			this._gbBaseStation.Controls.Add(this._txtBsName);
			this._gbBaseStation.Controls.Add(this._txtBsConnection);
			this._gbBaseStation.Location = new System.Drawing.Point(8, 16);
			this._gbBaseStation.Name = "_gbBaseStation";
			this._gbBaseStation.Size = new System.Drawing.Size(258, 224);
			this._gbBaseStation.TabIndex = 11;
			this._gbBaseStation.TabStop = false;
			this._gbBaseStation.Text = "Base Station";
			//
			//txtBsMacAddress
			//
			this._txtBsMacAddress.BackColor = System.Drawing.SystemColors.Control;
			this._txtBsMacAddress.ForeColor = System.Drawing.SystemColors.WindowText;
			this._txtBsMacAddress.Location = new System.Drawing.Point(88, 131);
			this._txtBsMacAddress.Name = "_txtBsMacAddress";
			this._txtBsMacAddress.ReadOnly = true;
			this._txtBsMacAddress.Size = new System.Drawing.Size(160, 20);
			this._txtBsMacAddress.TabIndex = 11;
			//
			//lblBsMacAddress
			//
			this._lblBsMacAddress.AutoSize = true;
			this._lblBsMacAddress.Location = new System.Drawing.Point(24, 134);
			this._lblBsMacAddress.Name = "_lblBsMacAddress";
			this._lblBsMacAddress.Size = new System.Drawing.Size(60, 13);
			this._lblBsMacAddress.TabIndex = 56;
			this._lblBsMacAddress.Text = "MAC Address";
			//
			//lblBsHostname
			//
			this._lblBsHostname.AutoSize = true;
			this._lblBsHostname.Location = new System.Drawing.Point(46, 71);
			this._lblBsHostname.Name = "_lblBsHostname";
			this._lblBsHostname.Size = new System.Drawing.Size(38, 13);
			this._lblBsHostname.TabIndex = 54;
			this._lblBsHostname.Text = "Name:";
			//
			//txtBsHostname
			//
			this._txtBsHostname.Location = new System.Drawing.Point(88, 68);
			this._txtBsHostname.Name = "_txtBsHostname";
			this._txtBsHostname.ReadOnly = true;
			this._txtBsHostname.Size = new System.Drawing.Size(160, 20);
			this._txtBsHostname.TabIndex = 6;
			//
			//btnRebootTrx
			//
			this._btnRebootTrx.Location = new System.Drawing.Point(16, 188);
			this._btnRebootTrx.Name = "_btnRebootTrx";
			this._btnRebootTrx.Size = new System.Drawing.Size(121, 25);
			this._btnRebootTrx.TabIndex = 47;
			this._btnRebootTrx.Text = "Reboot BaseStation";
			//
			//btnBaseStationConnect
			//
			this._btnBaseStationConnect.Location = new System.Drawing.Point(16, 19);
			this._btnBaseStationConnect.Name = "_btnBaseStationConnect";
			this._btnBaseStationConnect.Size = new System.Drawing.Size(121, 25);
			this._btnBaseStationConnect.TabIndex = 52;
			this._btnBaseStationConnect.Text = "Connect";
			//
			//lblBsName
			//
			this._lblBsName.AutoSize = true;
			this._lblBsName.Location = new System.Drawing.Point(55, 158);
			this._lblBsName.Name = "_lblBsName";
			this._lblBsName.Size = new System.Drawing.Size(29, 13);
			this._lblBsName.TabIndex = 26;
			this._lblBsName.Text = "USN:";
			//
			//lblBsAddress
			//
			this._lblBsAddress.AutoSize = true;
			this._lblBsAddress.Location = new System.Drawing.Point(44, 47);
			this._lblBsAddress.Name = "_lblBsAddress";
			this._lblBsAddress.Size = new System.Drawing.Size(40, 13);
			this._lblBsAddress.TabIndex = 24;
			this._lblBsAddress.Text = "Address";
			//
			//cbBsConnection
			//
			this._cbBsConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbBsConnection.Location = new System.Drawing.Point(144, 16);
			this._cbBsConnection.Name = "_cbBsConnection";
			this._cbBsConnection.Size = new System.Drawing.Size(104, 21);
			this._cbBsConnection.TabIndex = 4;
			//
			//lblBsType
			//
			this._lblBsType.AutoSize = true;
			this._lblBsType.Location = new System.Drawing.Point(62, 113);
			this._lblBsType.Name = "_lblBsType";
			this._lblBsType.Size = new System.Drawing.Size(22, 13);
			this._lblBsType.TabIndex = 27;
			this._lblBsType.Text = "Ch:";
			//
			//txtBsType
			//
			this._txtBsType.Location = new System.Drawing.Point(88, 110);
			this._txtBsType.Name = "_txtBsType";
			this._txtBsType.ReadOnly = true;
			this._txtBsType.Size = new System.Drawing.Size(160, 20);
			this._txtBsType.TabIndex = 10;
			//
			//lblBsSwid
			//
			this._lblBsSwid.AutoSize = true;
			this._lblBsSwid.Location = new System.Drawing.Point(54, 92);
			this._lblBsSwid.Name = "_lblBsSwid";
			this._lblBsSwid.Size = new System.Drawing.Size(30, 13);
			this._lblBsSwid.TabIndex = 28;
			this._lblBsSwid.Text = "SW ID";
			//
			//txtBsSwid
			//
			this._txtBsSwid.Location = new System.Drawing.Point(88, 89);
			this._txtBsSwid.Name = "_txtBsSwid";
			this._txtBsSwid.ReadOnly = true;
			this._txtBsSwid.Size = new System.Drawing.Size(160, 20);
			this._txtBsSwid.TabIndex = 8;
			//
			//lblBsHwid
			//
			this._lblBsHwid.AutoSize = true;
			this._lblBsHwid.Location = new System.Drawing.Point(50, 114);
			this._lblBsHwid.Name = "_lblBsHwid";
			this._lblBsHwid.Size = new System.Drawing.Size(34, 13);
			this._lblBsHwid.TabIndex = 29;
			this._lblBsHwid.Text = "HW ID";
			//
			//txtBsHwid
			//
			this._txtBsHwid.Location = new System.Drawing.Point(88, 111);
			this._txtBsHwid.Name = "_txtBsHwid";
			this._txtBsHwid.ReadOnly = true;
			this._txtBsHwid.Size = new System.Drawing.Size(160, 20);
			this._txtBsHwid.TabIndex = 9;
			//
			//btnBaseStationReboot
			//
			this._btnBaseStationReboot.Location = new System.Drawing.Point(144, 188);
			this._btnBaseStationReboot.Name = "_btnBaseStationReboot";
			this._btnBaseStationReboot.Size = new System.Drawing.Size(104, 25);
			this._btnBaseStationReboot.TabIndex = 51;
			this._btnBaseStationReboot.Text = "Rescan for BS";
			//
			//txtBsName
			//
			this._txtBsName.Location = new System.Drawing.Point(88, 155);
			this._txtBsName.Name = "_txtBsName";
			this._txtBsName.ReadOnly = true;
			this._txtBsName.Size = new System.Drawing.Size(160, 20);
			this._txtBsName.TabIndex = 12;
			//
			//txtBsConnection
			//
			this._txtBsConnection.Location = new System.Drawing.Point(88, 47);
			this._txtBsConnection.Name = "_txtBsConnection";
			this._txtBsConnection.ReadOnly = true;
			this._txtBsConnection.Size = new System.Drawing.Size(160, 20);
			this._txtBsConnection.TabIndex = 7;
			//
			//tabTrxAndConn
			//
			this._tabTrxAndConn.Controls.Add(this._tabBeacon);
			this._tabTrxAndConn.Controls.Add(this._tabConn);
			this._tabTrxAndConn.Controls.Add(this._tabFAT);
			this._tabTrxAndConn.Controls.Add(this._tabIpReg);
			this._tabTrxAndConn.Controls.Add(this._tabFwUpgrade);
			this._tabTrxAndConn.Controls.Add(this._tabIRL);
			this._tabTrxAndConn.Location = new System.Drawing.Point(80, 288);
			this._tabTrxAndConn.Name = "_tabTrxAndConn";
			this._tabTrxAndConn.SelectedIndex = 0;
			this._tabTrxAndConn.Size = new System.Drawing.Size(840, 392);
			this._tabTrxAndConn.TabIndex = 51;
			//
			//tabBeacon
			//
			this._tabBeacon.Controls.Add(this._btnBeaconRefreshTable);
			this._tabBeacon.Controls.Add(this._dgvBeacon);
			this._tabBeacon.Location = new System.Drawing.Point(4, 22);
			this._tabBeacon.Name = "_tabBeacon";
			this._tabBeacon.Padding = new System.Windows.Forms.Padding(3);
			this._tabBeacon.Size = new System.Drawing.Size(832, 366);
			this._tabBeacon.TabIndex = 5;
			this._tabBeacon.Text = "Beacon";
			//
			//btnBeaconRefreshTable
			//
			this._btnBeaconRefreshTable.Location = new System.Drawing.Point(745, 3);
			this._btnBeaconRefreshTable.Name = "_btnBeaconRefreshTable";
			this._btnBeaconRefreshTable.Size = new System.Drawing.Size(84, 25);
			this._btnBeaconRefreshTable.TabIndex = 9;
			this._btnBeaconRefreshTable.Text = "Refresh";
			//
			//dgvBeacon
			//
			this._dgvBeacon.AllowUserToAddRows = false;
			this._dgvBeacon.AllowUserToDeleteRows = false;
			this._dgvBeacon.AllowUserToResizeColumns = false;
			this._dgvBeacon.AllowUserToResizeRows = false;
			DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			this._dgvBeacon.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			this._dgvBeacon.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this._dgvBeacon.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._dgvBeacon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgvBeacon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this._DataGridViewTextBoxColumn10,
				this._DataGridViewTextBoxColumn11,
				this._DataGridViewTextBoxColumn12,
				this._DataGridViewTextBoxColumn22,
				this._DataGridViewTextBoxColumn24,
				this._DataGridViewButtonColumn1
			});
			this._dgvBeacon.Location = new System.Drawing.Point(6, 34);
			this._dgvBeacon.Name = "_dgvBeacon";
			this._dgvBeacon.ReadOnly = true;
			this._dgvBeacon.RowHeadersVisible = false;
			this._dgvBeacon.Size = new System.Drawing.Size(820, 326);
			this._dgvBeacon.TabIndex = 11;
			//
			//frmMain_DataGridViewTextBoxColumn10
			//
			this._DataGridViewTextBoxColumn10.ValueType = typeof(string);
			//
			//frmMain_DataGridViewTextBoxColumn11
			//
			this._DataGridViewTextBoxColumn11.ValueType = typeof(string);
			//
			//frmMain_DataGridViewTextBoxColumn12
			//
			this._DataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._DataGridViewTextBoxColumn12.ValueType = typeof(string);
			//
			//frmMain_DataGridViewTextBoxColumn22
			//
			this._DataGridViewTextBoxColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._DataGridViewTextBoxColumn22.ValueType = typeof(string);
			//
			//frmMain_DataGridViewTextBoxColumn24
			//
			this._DataGridViewTextBoxColumn24.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._DataGridViewTextBoxColumn24.ValueType = typeof(string);
			//
			//frmMain_DataGridViewButtonColumn1
			//
			this._DataGridViewButtonColumn1.HeaderText = "";
			this._DataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this._DataGridViewButtonColumn1.Text = "Upgrade FW";
			this._DataGridViewButtonColumn1.ToolTipText = "";
			this._DataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
			//
			//tabConn
			//
			this._tabConn.Controls.Add(this._txtConnectionStatus);
			this._tabConn.Location = new System.Drawing.Point(4, 22);
			this._tabConn.Name = "_tabConn";
			this._tabConn.Padding = new System.Windows.Forms.Padding(3);
			this._tabConn.Size = new System.Drawing.Size(832, 366);
			this._tabConn.TabIndex = 1;
			this._tabConn.Text = "Conn.";
			//
			//txtConnectionStatus
			//
			this._txtConnectionStatus.BackColor = System.Drawing.SystemColors.Window;
			this._txtConnectionStatus.ForeColor = System.Drawing.SystemColors.WindowText;
			this._txtConnectionStatus.Location = new System.Drawing.Point(8, 8);
			this._txtConnectionStatus.Multiline = true;
			this._txtConnectionStatus.Name = "_txtConnectionStatus";
			this._txtConnectionStatus.ReadOnly = true;
			this._txtConnectionStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._txtConnectionStatus.Size = new System.Drawing.Size(816, 352);
			this._txtConnectionStatus.TabIndex = 1;
			//
			//tabFAT
			//
			this._tabFAT.Controls.Add(this._gbFalseAckTest);
			this._tabFAT.Controls.Add(this._Label6);
			this._tabFAT.Controls.Add(this._lvFAT);
			this._tabFAT.Controls.Add(this._Label3);
			this._tabFAT.Controls.Add(this._txtFATacksRec);
			this._tabFAT.Controls.Add(this._Label2);
			this._tabFAT.Controls.Add(this._txtFATframesSent);
			this._tabFAT.Controls.Add(this._Label1);
			this._tabFAT.Controls.Add(this._txtFATframesToSend);
			this._tabFAT.Location = new System.Drawing.Point(4, 22);
			this._tabFAT.Name = "_tabFAT";
			this._tabFAT.Padding = new System.Windows.Forms.Padding(3);
			this._tabFAT.Size = new System.Drawing.Size(832, 366);
			this._tabFAT.TabIndex = 4;
			this._tabFAT.Text = "FFR";
			//
			//gbFalseAckTest
			//
			this._gbFalseAckTest.BackColor = System.Drawing.SystemColors.Control;
			this._gbFalseAckTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._gbFalseAckTest.Controls.Add(this._btnFalseAckTest);
			this._gbFalseAckTest.Cursor = System.Windows.Forms.Cursors.Default;
			this._gbFalseAckTest.ForeColor = System.Drawing.SystemColors.ControlText;
			this._gbFalseAckTest.Location = new System.Drawing.Point(80, 11);
			this._gbFalseAckTest.Name = "_gbFalseAckTest";
			this._gbFalseAckTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._gbFalseAckTest.Size = new System.Drawing.Size(335, 42);
			this._gbFalseAckTest.TabIndex = 61;
			this._gbFalseAckTest.TabStop = false;
			this._gbFalseAckTest.Text = "Test Mode";
			//
			//btnFalseAckTest
			//
			this._btnFalseAckTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._btnFalseAckTest.Cursor = System.Windows.Forms.Cursors.Default;
			this._btnFalseAckTest.Location = new System.Drawing.Point(8, 13);
			this._btnFalseAckTest.Name = "_btnFalseAckTest";
			this._btnFalseAckTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._btnFalseAckTest.Size = new System.Drawing.Size(136, 24);
			this._btnFalseAckTest.TabIndex = 63;
			this._btnFalseAckTest.Text = "Go";
			//
			//Label6
			//
			this._Label6.BackColor = System.Drawing.SystemColors.Control;
			this._Label6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this._Label6.Cursor = System.Windows.Forms.Cursors.Default;
			this._Label6.Location = new System.Drawing.Point(8, 64);
			this._Label6.Name = "_Label6";
			this._Label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._Label6.Size = new System.Drawing.Size(72, 32);
			this._Label6.TabIndex = 67;
			this._Label6.Text = "False ACK Test Results";
			//
			//lvFAT
			//
			this._lvFAT.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this._ColumnHeader1,
				this._ColumnHeader2,
				this._TestLabel
			});
			this._lvFAT.Location = new System.Drawing.Point(88, 64);
			this._lvFAT.Name = "_lvFAT";
			this._lvFAT.Size = new System.Drawing.Size(328, 127);
			this._lvFAT.TabIndex = 66;
			this._lvFAT.UseCompatibleStateImageBehavior = false;
			this._lvFAT.View = System.Windows.Forms.View.Details;
			//
			//ColumnHeader1
			//
			this._ColumnHeader1.Text = "Sub-cell";
			this._ColumnHeader1.Width = 76;
			//
			//ColumnHeader2
			//
			this._ColumnHeader2.Text = "False ACK Status";
			this._ColumnHeader2.Width = 106;
			//
			//TestLabel
			//
			this._TestLabel.Text = "Test Result";
			//
			//Label3
			//
			this._Label3.Location = new System.Drawing.Point(32, 32);
			this._Label3.Name = "_Label3";
			this._Label3.Size = new System.Drawing.Size(64, 16);
			this._Label3.TabIndex = 65;
			this._Label3.Text = "ACKS Recvd";
			//
			//txtFATacksRec
			//
			this._txtFATacksRec.BackColor = System.Drawing.SystemColors.Window;
			this._txtFATacksRec.ForeColor = System.Drawing.SystemColors.WindowText;
			this._txtFATacksRec.Location = new System.Drawing.Point(360, 32);
			this._txtFATacksRec.Name = "_txtFATacksRec";
			this._txtFATacksRec.ReadOnly = true;
			this._txtFATacksRec.Size = new System.Drawing.Size(48, 20);
			this._txtFATacksRec.TabIndex = 64;
			//
			//Label2
			//
			this._Label2.BackColor = System.Drawing.SystemColors.Control;
			this._Label2.Location = new System.Drawing.Point(20, 16);
			this._Label2.Name = "_Label2";
			this._Label2.Size = new System.Drawing.Size(71, 16);
			this._Label2.TabIndex = 62;
			this._Label2.Text = "Frames Sent";
			//
			//txtFATframesSent
			//
			this._txtFATframesSent.BackColor = System.Drawing.SystemColors.Window;
			this._txtFATframesSent.ForeColor = System.Drawing.SystemColors.WindowText;
			this._txtFATframesSent.Location = new System.Drawing.Point(360, 8);
			this._txtFATframesSent.Name = "_txtFATframesSent";
			this._txtFATframesSent.ReadOnly = true;
			this._txtFATframesSent.Size = new System.Drawing.Size(48, 20);
			this._txtFATframesSent.TabIndex = 60;
			//
			//Label1
			//
			this._Label1.Location = new System.Drawing.Point(12, 0);
			this._Label1.Name = "_Label1";
			this._Label1.Size = new System.Drawing.Size(80, 32);
			this._Label1.TabIndex = 59;
			this._Label1.Text = "# of Frames to Send";
			//
			//txtFATframesToSend
			//
			this._txtFATframesToSend.BackColor = System.Drawing.SystemColors.Window;
			this._txtFATframesToSend.ForeColor = System.Drawing.SystemColors.WindowText;
			this._txtFATframesToSend.Location = new System.Drawing.Point(80, 12);
			this._txtFATframesToSend.Name = "_txtFATframesToSend";
			this._txtFATframesToSend.Size = new System.Drawing.Size(48, 20);
			this._txtFATframesToSend.TabIndex = 58;
			//
			//tabIpReg
			//
			this._tabIpReg.Location = new System.Drawing.Point(4, 22);
			this._tabIpReg.Name = "_tabIpReg";
			this._tabIpReg.Padding = new System.Windows.Forms.Padding(3);
			this._tabIpReg.Size = new System.Drawing.Size(832, 366);
			this._tabIpReg.TabIndex = 2;
			this._tabIpReg.Text = "IpReg";
			//
			//tabFwUpgrade
			//
			this._tabFwUpgrade.Location = new System.Drawing.Point(4, 22);
			this._tabFwUpgrade.Name = "_tabFwUpgrade";
			this._tabFwUpgrade.Padding = new System.Windows.Forms.Padding(3);
			this._tabFwUpgrade.Size = new System.Drawing.Size(832, 366);
			this._tabFwUpgrade.TabIndex = 3;
			this._tabFwUpgrade.Text = "FwUp";
			//
			//tabIRL
			//
			this._tabIRL.Location = new System.Drawing.Point(4, 22);
			this._tabIRL.Name = "_tabIRL";
			this._tabIRL.Padding = new System.Windows.Forms.Padding(3);
			this._tabIRL.Size = new System.Drawing.Size(832, 366);
			this._tabIRL.TabIndex = 6;
			this._tabIRL.Text = "IRLT";
			//
			//bntExit
			//
			this._bntExit.Location = new System.Drawing.Point(568, 60);
			this._bntExit.Name = "_bntExit";
			this._bntExit.Size = new System.Drawing.Size(80, 25);
			this._bntExit.TabIndex = 53;
			this._bntExit.Text = "Exit";
			//
			//ProgBar
			//
			this._ProgBar.Location = new System.Drawing.Point(568, 30);
			this._ProgBar.Maximum = 10;
			this._ProgBar.Name = "_ProgBar";
			this._ProgBar.Size = new System.Drawing.Size(80, 16);
			this._ProgBar.Step = 1;
			this._ProgBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this._ProgBar.TabIndex = 55;
			//
			//StatusStrip
			//
			this._StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this._StatusBar });
			this._StatusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this._StatusStrip.Location = new System.Drawing.Point(0, 695);
			this._StatusStrip.Name = "_StatusStrip";
			this._StatusStrip.Size = new System.Drawing.Size(1000, 24);
			this._StatusStrip.TabIndex = 56;
			//
			//StatusBar
			//
			this._StatusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this._StatusBar.Name = "_StatusBar";
			this._StatusBar.Size = new System.Drawing.Size(853, 19);
			this._StatusBar.Spring = true;
			this._StatusBar.Text = "Status Bar";
			this._StatusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//exitTimer
			//
			this._exitTimer.Enabled = true;
			this._exitTimer.Interval = 50;
			//
			//bntLEDtoggle
			//
			this._bntLEDtoggle.Location = new System.Drawing.Point(568, 90);
			this._bntLEDtoggle.Name = "_bntLEDtoggle";
			this._bntLEDtoggle.Size = new System.Drawing.Size(80, 25);
			this._bntLEDtoggle.TabIndex = 57;
			this._bntLEDtoggle.Text = "LED On";
			//
			//btnCalibrate
			//
			this._btnCalibrate.Location = new System.Drawing.Point(568, 120);
			this._btnCalibrate.Name = "_btnCalibrate";
			this._btnCalibrate.Size = new System.Drawing.Size(80, 25);
			this._btnCalibrate.TabIndex = 54;
			this._btnCalibrate.Text = "Calibrate";
			this._btnCalibrate.Visible = false;
			//
			//testTimeoutTimer
			//
			this._testTimeoutTimer.Interval = 15000;
			//
			//ReportsRootDialog
			//
			this._ReportsRootDialog.Description = "Select a directory where TRX reports should be automatically saved.";
			//
			//frmMain
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1000, 719);
			this.Controls.Add(this._tabTrxAndConn);
			this.Controls.Add(this._gbInfra);
			this.Controls.Add(this._bntExit);
			this.Controls.Add(this._StatusStrip);
			this.Controls.Add(this._ProgBar);
			this.Controls.Add(this._bntLEDtoggle);
			this.Controls.Add(this._btnCalibrate);
			this.Controls.Add(this._MenuStrip1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MainMenuStrip = this._MenuStrip1;
			this.Name = "_frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FENLEVEL\r\n";
			this._MenuStrip1.ResumeLayout(false);
			this._MenuStrip1.PerformLayout();
			this._gbInfra.ResumeLayout(false);
			this._gbSelectTrx.ResumeLayout(false);
			this._gbBaseStation.ResumeLayout(false);
			this._gbBaseStation.PerformLayout();
			this._tabTrxAndConn.ResumeLayout(false);
			this._tabBeacon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this._dgvBeacon).EndInit();
			this._tabConn.ResumeLayout(false);
			this._tabConn.PerformLayout();
			this._tabFAT.ResumeLayout(false);
			this._tabFAT.PerformLayout();
			this._gbFalseAckTest.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        public bool[,] mSubcell;
        private frmUser mUser;
        private int[] TrxColWidths;
        private string mCurrentConnection;
        private const string cUseManualPath = "\\Resources\\RENRIREN.0_UserGuide.pdf";
        private System.Windows.Forms.TabPage mBeaconTab;
        public bool exitReq;
        public System.Windows.Forms.CheckBox[] cbTrx;
        public System.Windows.Forms.Label[] lblTrx;
        public System.Windows.Forms.CheckBox[] cbTrxGroup;
        public System.Windows.Forms.GroupBox[] gbTrxGroup;
        public frmDefineBatch mBatch;

        private System.Windows.Forms.Label _lblBsHostname;

        internal System.Windows.Forms.Label lblBsHostname
        {
            get { return _lblBsHostname; }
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
                _btnBeaconRefreshTable = value;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn _DataGridViewTextBoxColumn24;

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn24
        {
            get { return _DataGridViewTextBoxColumn24; }
            private set
            {
                _DataGridViewTextBoxColumn24 = value;
            }
        }
        private System.Windows.Forms.DataGridViewButtonColumn _DataGridViewButtonColumn1;

        internal System.Windows.Forms.DataGridViewButtonColumn DataGridViewButtonColumn1
        {
            get { return _DataGridViewButtonColumn1; }
            private set
            {
                _DataGridViewButtonColumn1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _HighSpeedFELToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem HighSpeedFELToolStripMenuItem
        {
            get { return _HighSpeedFELToolStripMenuItem; }
            set
            {
                _HighSpeedFELToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _EnableBeaconSupportToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem EnableBeaconSupportToolStripMenuItem
        {
            get { return _EnableBeaconSupportToolStripMenuItem; }
            set
            {
                _EnableBeaconSupportToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.Button _btnRebootTrx;

        internal System.Windows.Forms.Button btnRebootTrx
        {
            get { return _btnRebootTrx; }
            set
            {
                _btnRebootTrx = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _GetStatisticsToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem GetStatisticsToolStripMenuItem
        {
            get { return _GetStatisticsToolStripMenuItem; }
            set
            {
                _GetStatisticsToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _UTRXToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem UTRXToolStripMenuItem
        {
            get { return _UTRXToolStripMenuItem; }
            set
            {
                _UTRXToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _APSettingsToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem APSettingsToolStripMenuItem
        {
            get { return _APSettingsToolStripMenuItem; }
            set
            {
                _APSettingsToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _IPSettingsToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem IPSettingsToolStripMenuItem
        {
            get { return _IPSettingsToolStripMenuItem; }
            set
            {
                _IPSettingsToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;

        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
        {
            get { return _ToolStripSeparator1; }
            set
            {
                _ToolStripSeparator1 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _IRLTE5ToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem IRLTE5ToolStripMenuItem
        {
            get { return _IRLTE5ToolStripMenuItem; }
            set
            {
                _IRLTE5ToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _IRLTDefaultToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem IRLTDefaultToolStripMenuItem
        {
            get { return _IRLTDefaultToolStripMenuItem; }
            set
            {
                _IRLTDefaultToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _SetServerAddressToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem SetServerAddressToolStripMenuItem
        {
            get { return _SetServerAddressToolStripMenuItem; }
            set
            {
                _SetServerAddressToolStripMenuItem = value;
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
        private System.Windows.Forms.Label _lblTrx14;

        internal System.Windows.Forms.Label lblTrx14
        {
            get { return _lblTrx14; }
            set
            {
                _lblTrx14 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx14;

        internal System.Windows.Forms.CheckBox cbTrx14
        {
            get { return _cbTrx14; }
            set
            {
                _cbTrx14 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx13;

        internal System.Windows.Forms.Label lblTrx13
        {
            get { return _lblTrx13; }
            set
            {
                _lblTrx13 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx13;

        internal System.Windows.Forms.CheckBox cbTrx13
        {
            get { return _cbTrx13; }
            set
            {
                _cbTrx13 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx12;

        internal System.Windows.Forms.Label lblTrx12
        {
            get { return _lblTrx12; }
            set
            {
                _lblTrx12 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx12;

        internal System.Windows.Forms.CheckBox cbTrx12
        {
            get { return _cbTrx12; }
            set
            {
                _cbTrx12 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx11;

        internal System.Windows.Forms.Label lblTrx11
        {
            get { return _lblTrx11; }
            set
            {
                _lblTrx11 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx11;

        internal System.Windows.Forms.CheckBox cbTrx11
        {
            get { return _cbTrx11; }
            set
            {
                _cbTrx11 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx10;

        internal System.Windows.Forms.Label lblTrx10
        {
            get { return _lblTrx10; }
            set
            {
                _lblTrx10 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx10;

        internal System.Windows.Forms.CheckBox cbTrx10
        {
            get { return _cbTrx10; }
            set
            {
                _cbTrx10 = value;
            }
        }
        private System.Windows.Forms.Label _lblTrx9;

        internal System.Windows.Forms.Label lblTrx9
        {
            get { return _lblTrx9; }
            set
            {
                _lblTrx9 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrx9;

        internal System.Windows.Forms.CheckBox cbTrx9
        {
            get { return _cbTrx9; }
            set
            {
                _cbTrx9 = value;
            }
        }
        private System.Windows.Forms.CheckBox _cbTrxGroup2;

        internal System.Windows.Forms.CheckBox cbTrxGroup2
        {
            get { return _cbTrxGroup2; }
            set
            {
                _cbTrxGroup2 = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ExitToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem
        {
            get { return _ExitToolStripMenuItem; }
            set
            {
                _ExitToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.Button _btnBaseStationConnect;

        internal System.Windows.Forms.Button btnBaseStationConnect
        {
            get { return _btnBaseStationConnect; }
            set
            {
                _btnBaseStationConnect = value;
            }
        }
        private System.Windows.Forms.Label _lblBsName;

        internal System.Windows.Forms.Label lblBsName
        {
            get { return _lblBsName; }
            set
            {
                _lblBsName = value;
            }
        }
        private System.Windows.Forms.Label _lblBsAddress;

        internal System.Windows.Forms.Label lblBsAddress
        {
            get { return _lblBsAddress; }
            set
            {
                _lblBsAddress = value;
            }
        }
        private System.Windows.Forms.ComboBox _cbBsConnection;

        internal System.Windows.Forms.ComboBox cbBsConnection
        {
            get { return _cbBsConnection; }
            set
            {
                _cbBsConnection = value;
            }
        }
        private System.Windows.Forms.Label _lblBsType;

        internal System.Windows.Forms.Label lblBsType
        {
            get { return _lblBsType; }
            set
            {
                _lblBsType = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsType;

        internal System.Windows.Forms.TextBox txtBsType
        {
            get { return _txtBsType; }
            set
            {
                _txtBsType = value;
            }
        }
        private System.Windows.Forms.Label _lblBsSwid;

        internal System.Windows.Forms.Label lblBsSwid
        {
            get { return _lblBsSwid; }
            set
            {
                _lblBsSwid = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsSwid;

        internal System.Windows.Forms.TextBox txtBsSwid
        {
            get { return _txtBsSwid; }
            set
            {
                _txtBsSwid = value;
            }
        }
        private System.Windows.Forms.Label _lblBsHwid;

        internal System.Windows.Forms.Label lblBsHwid
        {
            get { return _lblBsHwid; }
            set
            {
                _lblBsHwid = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsHwid;

        internal System.Windows.Forms.TextBox txtBsHwid
        {
            get { return _txtBsHwid; }
            set
            {
                _txtBsHwid = value;
            }
        }
        private System.Windows.Forms.Button _btnBaseStationReboot;

        internal System.Windows.Forms.Button btnBaseStationReboot
        {
            get { return _btnBaseStationReboot; }
            set
            {
                _btnBaseStationReboot = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsName;

        internal System.Windows.Forms.TextBox txtBsName
        {
            get { return _txtBsName; }
            set
            {
                _txtBsName = value;
            }
        }
        private System.Windows.Forms.TextBox _txtBsConnection;

        internal System.Windows.Forms.TextBox txtBsConnection
        {
            get { return _txtBsConnection; }
            set
            {
                _txtBsConnection = value;
            }
        }
        private System.Windows.Forms.TabControl _tabTrxAndConn;

        internal System.Windows.Forms.TabControl tabTrxAndConn
        {
            get { return _tabTrxAndConn; }
            set
            {
                _tabTrxAndConn = value;
            }
        }
        private System.Windows.Forms.TabPage _tabTrx;

        internal System.Windows.Forms.TabPage tabTrx
        {
            get { return _tabTrx; }
            set
            {
                _tabTrx = value;
            }
        }
        private System.Windows.Forms.TabPage _tabConn;

        internal System.Windows.Forms.TabPage tabConn
        {
            get { return _tabConn; }
            set
            {
                _tabConn = value;
            }
        }
        private System.Windows.Forms.TextBox _txtConnectionStatus;

        internal System.Windows.Forms.TextBox txtConnectionStatus
        {
            get { return _txtConnectionStatus; }
            set
            {
                _txtConnectionStatus = value;
            }
        }
        private System.Windows.Forms.ProgressBar _ProgBar;

        internal System.Windows.Forms.ProgressBar ProgBar
        {
            get { return _ProgBar; }
            set
            {
                _ProgBar = value;
            }
        }
        private System.Windows.Forms.Timer _exitTimer;

        internal System.Windows.Forms.Timer exitTimer
        {
            get { return _exitTimer; }
            set
            {
                _exitTimer = value;
            }
        }
        private System.Windows.Forms.Button _btnCalibrate;

        internal System.Windows.Forms.Button btnCalibrate
        {
            get { return _btnCalibrate; }
            set
            {
                if (_btnCalibrate != null)
                {
                    _btnCalibrate.Click -= btnCalibrate_Click;
                }
                _btnCalibrate = value;
                if (_btnCalibrate != null)
                {
                    _btnCalibrate.Click += btnCalibrate_Click;
                }
            }
        }
        private System.Windows.Forms.TabPage _tabFAT;

        internal System.Windows.Forms.TabPage tabFAT
        {
            get { return _tabFAT; }
            set
            {
                _tabFAT = value;
            }
        }
        private System.Windows.Forms.GroupBox _gbFalseAckTest;

        internal System.Windows.Forms.GroupBox gbFalseAckTest
        {
            get { return _gbFalseAckTest; }
            set
            {
                _gbFalseAckTest = value;
            }
        }
        private System.Windows.Forms.Button _btnFalseAckTest;

        internal System.Windows.Forms.Button btnFalseAckTest
        {
            get { return _btnFalseAckTest; }
            set
            {
                if (_btnFalseAckTest != null)
                {
                    _btnFalseAckTest.Click -= btnFalseAckTest_Click;
                }
                _btnFalseAckTest = value;
                if (_btnFalseAckTest != null)
                {
                    _btnFalseAckTest.Click += btnFalseAckTest_Click;
                }
            }
        }
        private System.Windows.Forms.Label _Label6;

        internal System.Windows.Forms.Label Label6
        {
            get { return _Label6; }
            set
            {
                _Label6 = value;
            }
        }
        private System.Windows.Forms.ListView _lvFAT;

        internal System.Windows.Forms.ListView lvFAT
        {
            get { return _lvFAT; }
            set
            {
                _lvFAT = value;
            }
        }
        private System.Windows.Forms.Label _Label3;

        internal System.Windows.Forms.Label Label3
        {
            get { return _Label3; }
            set
            {
                _Label3 = value;
            }
        }
        private System.Windows.Forms.TextBox _txtFATacksRec;

        internal System.Windows.Forms.TextBox txtFATacksRec
        {
            get { return _txtFATacksRec; }
            set
            {
                _txtFATacksRec = value;
            }
        }
        private System.Windows.Forms.Label _Label2;

        internal System.Windows.Forms.Label Label2
        {
            get { return _Label2; }
            set
            {
                _Label2 = value;
            }
        }
        private System.Windows.Forms.TextBox _txtFATframesSent;

        internal System.Windows.Forms.TextBox txtFATframesSent
        {
            get { return _txtFATframesSent; }
            set
            {
                _txtFATframesSent = value;
            }
        }
        private System.Windows.Forms.Label _Label1;

        internal System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            set
            {
                _Label1 = value;
            }
        }
        private System.Windows.Forms.TextBox _txtFATframesToSend;

        internal System.Windows.Forms.TextBox txtFATframesToSend
        {
            get { return _txtFATframesToSend; }
            set
            {
                _txtFATframesToSend = value;
            }
        }
        private System.Windows.Forms.ColumnHeader _ColumnHeader1;

        internal System.Windows.Forms.ColumnHeader ColumnHeader1
        {
            get { return _ColumnHeader1; }
            set
            {
                _ColumnHeader1 = value;
            }
        }
        private System.Windows.Forms.ColumnHeader _ColumnHeader2;

        internal System.Windows.Forms.ColumnHeader ColumnHeader2
        {
            get { return _ColumnHeader2; }
            set
            {
                _ColumnHeader2 = value;
            }
        }
        private System.Windows.Forms.Button _bntExit;

        internal System.Windows.Forms.Button bntExit
        {
            get { return _bntExit; }
            set
            {
                if (_bntExit != null)
                {
                    _bntExit.Click -= bntExit_Click;
                }
                _bntExit = value;
                if (_bntExit != null)
                {
                    _bntExit.Click += bntExit_Click;
                }
            }
        }
        private System.Windows.Forms.TabPage _tabIRL;

        internal System.Windows.Forms.TabPage tabIRL
        {
            get { return _tabIRL; }
            set
            {
                _tabIRL = value;
            }
        }
        private System.Windows.Forms.Timer _testTimeoutTimer;

        internal System.Windows.Forms.Timer testTimeoutTimer
        {
            get { return _testTimeoutTimer; }
            set
            {
                _testTimeoutTimer = value;
            }
        }
        private System.Windows.Forms.TabPage _tabIpReg;

        internal System.Windows.Forms.TabPage tabIpReg
        {
            get { return _tabIpReg; }
            set
            {
                _tabIpReg = value;
            }
        }
        private System.Windows.Forms.StatusStrip _StatusStrip;

        internal System.Windows.Forms.StatusStrip StatusStrip
        {
            get { return _StatusStrip; }
            set
            {
                _StatusStrip = value;
            }
        }
        private System.Windows.Forms.ToolStripStatusLabel _StatusBar;

        internal System.Windows.Forms.ToolStripStatusLabel StatusBar
        {
            get { return _StatusBar; }
            set
            {
                _StatusBar = value;
            }
        }
        private System.Windows.Forms.Button _bntLEDtoggle;

        internal System.Windows.Forms.Button bntLEDtoggle
        {
            get { return _bntLEDtoggle; }
            set
            {
                _bntLEDtoggle = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _RescanCOMPortsToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem RescanCOMPortsToolStripMenuItem
        {
            get { return _RescanCOMPortsToolStripMenuItem; }
            set
            {
                _RescanCOMPortsToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.TabPage _tabFwUpgrade;

        internal System.Windows.Forms.TabPage tabFwUpgrade
        {
            get { return _tabFwUpgrade; }
            set
            {
                _tabFwUpgrade = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _IRLinkTestToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem IRLinkTestToolStripMenuItem
        {
            get { return _IRLinkTestToolStripMenuItem; }
            set
            {
                _IRLinkTestToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _BaseStationIPRegistrationToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem BaseStationIPRegistrationToolStripMenuItem
        {
            get { return _BaseStationIPRegistrationToolStripMenuItem; }
            set
            {
                if (_BaseStationIPRegistrationToolStripMenuItem != null)
                {
                    _BaseStationIPRegistrationToolStripMenuItem.Click -= BaseStationIPRegistrationToolStripMenuItem_Click;
                }
                _BaseStationIPRegistrationToolStripMenuItem = value;
                if (_BaseStationIPRegistrationToolStripMenuItem != null)
                {
                    _BaseStationIPRegistrationToolStripMenuItem.Click += BaseStationIPRegistrationToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ActiveNetworkInterfaceToolStripMenuItem1;

        internal System.Windows.Forms.ToolStripMenuItem ActiveNetworkInterfaceToolStripMenuItem1
        {
            get { return _ActiveNetworkInterfaceToolStripMenuItem1; }
            set
            {
                if (_ActiveNetworkInterfaceToolStripMenuItem1 != null)
                {
                    _ActiveNetworkInterfaceToolStripMenuItem1.Click -= ActiveNetworkInterfaceToolStripMenuItem1_Click;
                }
                _ActiveNetworkInterfaceToolStripMenuItem1 = value;
                if (_ActiveNetworkInterfaceToolStripMenuItem1 != null)
                {
                    _ActiveNetworkInterfaceToolStripMenuItem1.Click += ActiveNetworkInterfaceToolStripMenuItem1_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ShowACKStrengthToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ShowACKStrengthToolStripMenuItem
        {
            get { return _ShowACKStrengthToolStripMenuItem; }
            set
            {
                if (_ShowACKStrengthToolStripMenuItem != null)
                {
                    _ShowACKStrengthToolStripMenuItem.Click -= ShowACKStrengthToolStripMenuItem_Click;
                }
                _ShowACKStrengthToolStripMenuItem = value;
                if (_ShowACKStrengthToolStripMenuItem != null)
                {
                    _ShowACKStrengthToolStripMenuItem.Click += ShowACKStrengthToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _FalseACKTestToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem FalseACKTestToolStripMenuItem
        {
            get { return _FalseACKTestToolStripMenuItem; }
            set
            {
                if (_FalseACKTestToolStripMenuItem != null)
                {
                    _FalseACKTestToolStripMenuItem.Click -= FalseACKTestToolStripMenuItem_Click;
                }
                _FalseACKTestToolStripMenuItem = value;
                if (_FalseACKTestToolStripMenuItem != null)
                {
                    _FalseACKTestToolStripMenuItem.Click += FalseACKTestToolStripMenuItem_Click;
                }
            }
        }
        private System.Windows.Forms.DataGridViewImageColumn _DataGridViewTextBoxColumn1;

        internal System.Windows.Forms.DataGridViewImageColumn DataGridViewTextBoxColumn1
        {
            get { return _DataGridViewTextBoxColumn1; }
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
                _PPM4ToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _PPM16ToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem PPM16ToolStripMenuItem
        {
            get { return _PPM16ToolStripMenuItem; }
            set
            {
                _PPM16ToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _MCMIToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem MCMIToolStripMenuItem
        {
            get { return _MCMIToolStripMenuItem; }
            set
            {
                _MCMIToolStripMenuItem = value;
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
                _SetReportsRootDirectoryToolStripMenuItem = value;
            }
        }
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
                _ComboBoxSubcell = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _ViewTestReportToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem ViewTestReportToolStripMenuItem
        {
            get { return _ViewTestReportToolStripMenuItem; }
            set
            {
                _ViewTestReportToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _BSCommandToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem BSCommandToolStripMenuItem
        {
            get { return _BSCommandToolStripMenuItem; }
            set
            {
                _BSCommandToolStripMenuItem = value;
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
                _TRX50DumpEEPROMToolStripMenuItem = value;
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
                _EnableC3ModeToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _DisableC3ModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem DisableC3ModeToolStripMenuItem
        {
            get { return _DisableC3ModeToolStripMenuItem; }
            set
            {
                _DisableC3ModeToolStripMenuItem = value;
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
                _EnableOldDmModeToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _DisableOldDmModeToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem DisableOldDmModeToolStripMenuItem
        {
            get { return _DisableOldDmModeToolStripMenuItem; }
            set
            {
                _DisableOldDmModeToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _TRXLocalCommandToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem TRXLocalCommandToolStripMenuItem
        {
            get { return _TRXLocalCommandToolStripMenuItem; }
            set
            {
                _TRXLocalCommandToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _UserManualToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem UserManualToolStripMenuItem
        {
            get { return _UserManualToolStripMenuItem; }
            set
            {
                _UserManualToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _AboutToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem
        {
            get { return _AboutToolStripMenuItem; }
            set
            {
                _AboutToolStripMenuItem = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _SetHostnameToolStripMenuItem;

        internal System.Windows.Forms.ToolStripMenuItem SetHostnameToolStripMenuItem
        {
            get { return _SetHostnameToolStripMenuItem; }
            set
            {
                _SetHostnameToolStripMenuItem = value;
            }
        }
        int ec;
        private Microsoft.VisualBasic.CompilerServices.StaticLocalInitFlag ed;

    }

}
