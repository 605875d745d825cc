using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public partial class frmMain : Form
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            var DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            MenuStrip1 = new System.Windows.Forms.MenuStrip();
            FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            RescanCOMPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ViewTestReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            FalseACKTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            IRLinkTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ShowACKStrengthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            IRLTE5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            IRLTDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PingMCUInsteadOfASICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PingASICforDMESLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PingSegmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BaseStationIPRegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ActiveNetworkInterfaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PPM4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PPM16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            MCMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SetReportsRootDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            EnableBeaconSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BaseStationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BSCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SetHostnameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SetServerAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            UTRXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            APSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            IPSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            HighSpeedFELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TRXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TRXLocalCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TRX50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TRX50DumpEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            EnableC3ModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DisableC3ModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            EnableOldDmModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DisableOldDmModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            GetStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            UserManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gbInfra = new System.Windows.Forms.GroupBox();
            ProgBar = new System.Windows.Forms.ProgressBar();
            tabTrxAndConn = new System.Windows.Forms.TabControl();
            tabBeacon = new System.Windows.Forms.TabPage();
            btnBeaconRefreshTable = new System.Windows.Forms.Button();
            dgvBeacon = new System.Windows.Forms.DataGridView();
            DataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            tabTrx = new System.Windows.Forms.TabPage();
            tabFAT = new System.Windows.Forms.TabPage();
            gbFalseAckTest = new System.Windows.Forms.GroupBox();
            Label6 = new System.Windows.Forms.Label();
            lvFAT = new System.Windows.Forms.ListView();
            ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            Label3 = new System.Windows.Forms.Label();
            txtFATacksRec = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            txtFATframesSent = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            txtFATframesToSend = new System.Windows.Forms.TextBox();
            btnFalseAckTest = new System.Windows.Forms.Button();
            tabIRL = new System.Windows.Forms.TabPage();
            tabIpReg = new System.Windows.Forms.TabPage();
            tabFwUpgrade = new System.Windows.Forms.TabPage();
            tabConn = new System.Windows.Forms.TabPage();
            txtConnectionStatus = new System.Windows.Forms.TextBox();
            gbBaseStation = new System.Windows.Forms.GroupBox();
            btnRebootTrx = new System.Windows.Forms.Button();
            lblBsMacAddress = new System.Windows.Forms.Label();
            txtBsMacAddress = new System.Windows.Forms.TextBox();
            lblBsHostname = new System.Windows.Forms.Label();
            txtBsHostname = new System.Windows.Forms.TextBox();
            cbBsConnection = new System.Windows.Forms.ComboBox();
            txtBsConnection = new System.Windows.Forms.TextBox();
            lblBsType = new System.Windows.Forms.Label();
            txtBsType = new System.Windows.Forms.TextBox();
            lblBsSwid = new System.Windows.Forms.Label();
            txtBsSwid = new System.Windows.Forms.TextBox();
            lblBsHwid = new System.Windows.Forms.Label();
            txtBsHwid = new System.Windows.Forms.TextBox();
            btnBaseStationReboot = new System.Windows.Forms.Button();
            lblBsName = new System.Windows.Forms.Label();
            txtBsName = new System.Windows.Forms.TextBox();
            lblBsAddress = new System.Windows.Forms.Label();
            btnBaseStationConnect = new System.Windows.Forms.Button();
            TestLabel = new System.Windows.Forms.ColumnHeader();
            gbSelectTrx = new System.Windows.Forms.GroupBox();
            ComboBoxSubcell = new System.Windows.Forms.ComboBox();
            gbTrxGroup4 = new System.Windows.Forms.GroupBox();
            lblTrx32 = new System.Windows.Forms.Label();
            cbTrx32 = new System.Windows.Forms.CheckBox();
            lblTrx31 = new System.Windows.Forms.Label();
            cbTrx31 = new System.Windows.Forms.CheckBox();
            lblTrx30 = new System.Windows.Forms.Label();
            cbTrx30 = new System.Windows.Forms.CheckBox();
            lblTrx29 = new System.Windows.Forms.Label();
            cbTrx29 = new System.Windows.Forms.CheckBox();
            lblTrx28 = new System.Windows.Forms.Label();
            cbTrx28 = new System.Windows.Forms.CheckBox();
            lblTrx27 = new System.Windows.Forms.Label();
            cbTrx27 = new System.Windows.Forms.CheckBox();
            lblTrx26 = new System.Windows.Forms.Label();
            cbTrx26 = new System.Windows.Forms.CheckBox();
            lblTrx25 = new System.Windows.Forms.Label();
            cbTrx25 = new System.Windows.Forms.CheckBox();
            cbTrxGroup4 = new System.Windows.Forms.CheckBox();
            gbTrxGroup3 = new System.Windows.Forms.GroupBox();
            lblTrx24 = new System.Windows.Forms.Label();
            cbTrx24 = new System.Windows.Forms.CheckBox();
            lblTrx23 = new System.Windows.Forms.Label();
            cbTrx23 = new System.Windows.Forms.CheckBox();
            lblTrx22 = new System.Windows.Forms.Label();
            cbTrx22 = new System.Windows.Forms.CheckBox();
            lblTrx21 = new System.Windows.Forms.Label();
            cbTrx21 = new System.Windows.Forms.CheckBox();
            lblTrx20 = new System.Windows.Forms.Label();
            cbTrx20 = new System.Windows.Forms.CheckBox();
            lblTrx19 = new System.Windows.Forms.Label();
            cbTrx19 = new System.Windows.Forms.CheckBox();
            lblTrx18 = new System.Windows.Forms.Label();
            cbTrx18 = new System.Windows.Forms.CheckBox();
            lblTrx17 = new System.Windows.Forms.Label();
            cbTrx17 = new System.Windows.Forms.CheckBox();
            cbTrxGroup3 = new System.Windows.Forms.CheckBox();
            gbTrxGroup2 = new System.Windows.Forms.GroupBox();
            lblTrx16 = new System.Windows.Forms.Label();
            cbTrx16 = new System.Windows.Forms.CheckBox();
            lblTrx15 = new System.Windows.Forms.Label();
            cbTrx15 = new System.Windows.Forms.CheckBox();
            lblTrx14 = new System.Windows.Forms.Label();
            cbTrx14 = new System.Windows.Forms.CheckBox();
            lblTrx13 = new System.Windows.Forms.Label();
            cbTrx13 = new System.Windows.Forms.CheckBox();
            lblTrx12 = new System.Windows.Forms.Label();
            cbTrx12 = new System.Windows.Forms.CheckBox();
            lblTrx11 = new System.Windows.Forms.Label();
            cbTrx11 = new System.Windows.Forms.CheckBox();
            lblTrx10 = new System.Windows.Forms.Label();
            cbTrx10 = new System.Windows.Forms.CheckBox();
            lblTrx9 = new System.Windows.Forms.Label();
            cbTrx9 = new System.Windows.Forms.CheckBox();
            cbTrxGroup2 = new System.Windows.Forms.CheckBox();
            gbTrxGroup1 = new System.Windows.Forms.GroupBox();
            lblTrx8 = new System.Windows.Forms.Label();
            cbTrx8 = new System.Windows.Forms.CheckBox();
            lblTrx7 = new System.Windows.Forms.Label();
            cbTrx7 = new System.Windows.Forms.CheckBox();
            lblTrx6 = new System.Windows.Forms.Label();
            cbTrx6 = new System.Windows.Forms.CheckBox();
            lblTrx5 = new System.Windows.Forms.Label();
            cbTrx5 = new System.Windows.Forms.CheckBox();
            lblTrx4 = new System.Windows.Forms.Label();
            cbTrx4 = new System.Windows.Forms.CheckBox();
            lblTrx3 = new System.Windows.Forms.Label();
            cbTrx3 = new System.Windows.Forms.CheckBox();
            lblTrx2 = new System.Windows.Forms.Label();
            cbTrx2 = new System.Windows.Forms.CheckBox();
            lblTrx1 = new System.Windows.Forms.Label();
            cbTrx1 = new System.Windows.Forms.CheckBox();
            cbTrxGroup1 = new System.Windows.Forms.CheckBox();
            exitTimer = new System.Windows.Forms.Timer(components);
            btnCalibrate = new System.Windows.Forms.Button();
            bntExit = new System.Windows.Forms.Button();
            testTimeoutTimer = new System.Windows.Forms.Timer(components);
            StatusStrip = new System.Windows.Forms.StatusStrip();
            StatusBar = new System.Windows.Forms.ToolStripStatusLabel();
            bntLEDtoggle = new System.Windows.Forms.Button();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ReportsRootDialog = new System.Windows.Forms.FolderBrowserDialog();
            MenuStrip1.SuspendLayout();
            gbInfra.SuspendLayout();
            tabTrxAndConn.SuspendLayout();
            tabBeacon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvBeacon).BeginInit();
            tabFAT.SuspendLayout();
            gbFalseAckTest.SuspendLayout();
            tabConn.SuspendLayout();
            gbBaseStation.SuspendLayout();
            gbSelectTrx.SuspendLayout();
            gbTrxGroup4.SuspendLayout();
            gbTrxGroup3.SuspendLayout();
            gbTrxGroup2.SuspendLayout();
            gbTrxGroup1.SuspendLayout();
            StatusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FileToolStripMenuItem, SettingsToolStripMenuItem, BaseStationToolStripMenuItem, TRXToolStripMenuItem, HelpToolStripMenuItem });
            resources.ApplyResources(MenuStrip1, "MenuStrip1");
            MenuStrip1.Name = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { RescanCOMPortsToolStripMenuItem, ViewTestReportToolStripMenuItem, ExitToolStripMenuItem });
            FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            resources.ApplyResources(FileToolStripMenuItem, "FileToolStripMenuItem");
            // 
            // RescanCOMPortsToolStripMenuItem
            // 
            RescanCOMPortsToolStripMenuItem.Name = "RescanCOMPortsToolStripMenuItem";
            resources.ApplyResources(RescanCOMPortsToolStripMenuItem, "RescanCOMPortsToolStripMenuItem");
            // 
            // ViewTestReportToolStripMenuItem
            // 
            ViewTestReportToolStripMenuItem.Name = "ViewTestReportToolStripMenuItem";
            resources.ApplyResources(ViewTestReportToolStripMenuItem, "ViewTestReportToolStripMenuItem");
            // 
            // ExitToolStripMenuItem
            // 
            ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            resources.ApplyResources(ExitToolStripMenuItem, "ExitToolStripMenuItem");
            // 
            // SettingsToolStripMenuItem
            // 
            SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { FalseACKTestToolStripMenuItem, IRLinkTestToolStripMenuItem, BaseStationIPRegistrationToolStripMenuItem, ProtocolToolStripMenuItem, SetReportsRootDirectoryToolStripMenuItem, EnableBeaconSupportToolStripMenuItem });
            SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            resources.ApplyResources(SettingsToolStripMenuItem, "SettingsToolStripMenuItem");
            // 
            // FalseACKTestToolStripMenuItem
            // 
            FalseACKTestToolStripMenuItem.Name = "FalseACKTestToolStripMenuItem";
            resources.ApplyResources(FalseACKTestToolStripMenuItem, "FalseACKTestToolStripMenuItem");
            // 
            // IRLinkTestToolStripMenuItem
            // 
            IRLinkTestToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ShowACKStrengthToolStripMenuItem, ToolStripSeparator1, IRLTE5ToolStripMenuItem, IRLTDefaultToolStripMenuItem, PingMCUInsteadOfASICToolStripMenuItem, PingASICforDMESLToolStripMenuItem, PingSegmentToolStripMenuItem });
            IRLinkTestToolStripMenuItem.Name = "IRLinkTestToolStripMenuItem";
            resources.ApplyResources(IRLinkTestToolStripMenuItem, "IRLinkTestToolStripMenuItem");
            // 
            // ShowACKStrengthToolStripMenuItem
            // 
            ShowACKStrengthToolStripMenuItem.Checked = true;
            ShowACKStrengthToolStripMenuItem.CheckOnClick = true;
            ShowACKStrengthToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            ShowACKStrengthToolStripMenuItem.Name = "ShowACKStrengthToolStripMenuItem";
            resources.ApplyResources(ShowACKStrengthToolStripMenuItem, "ShowACKStrengthToolStripMenuItem");
            // 
            // ToolStripSeparator1
            // 
            ToolStripSeparator1.Name = "ToolStripSeparator1";
            resources.ApplyResources(ToolStripSeparator1, "ToolStripSeparator1");
            // 
            // IRLTE5ToolStripMenuItem
            // 
            IRLTE5ToolStripMenuItem.Name = "IRLTE5ToolStripMenuItem";
            resources.ApplyResources(IRLTE5ToolStripMenuItem, "IRLTE5ToolStripMenuItem");
            // 
            // IRLTDefaultToolStripMenuItem
            // 
            IRLTDefaultToolStripMenuItem.CheckOnClick = true;
            IRLTDefaultToolStripMenuItem.Name = "IRLTDefaultToolStripMenuItem";
            resources.ApplyResources(IRLTDefaultToolStripMenuItem, "IRLTDefaultToolStripMenuItem");
            // 
            // PingMCUInsteadOfASICToolStripMenuItem
            // 
            PingMCUInsteadOfASICToolStripMenuItem.CheckOnClick = true;
            PingMCUInsteadOfASICToolStripMenuItem.Name = "PingMCUInsteadOfASICToolStripMenuItem";
            resources.ApplyResources(PingMCUInsteadOfASICToolStripMenuItem, "PingMCUInsteadOfASICToolStripMenuItem");
            // 
            // PingASICforDMESLToolStripMenuItem
            // 
            PingASICforDMESLToolStripMenuItem.CheckOnClick = true;
            PingASICforDMESLToolStripMenuItem.Name = "PingASICforDMESLToolStripMenuItem";
            resources.ApplyResources(PingASICforDMESLToolStripMenuItem, "PingASICforDMESLToolStripMenuItem");
            // 
            // PingSegmentToolStripMenuItem
            // 
            PingSegmentToolStripMenuItem.CheckOnClick = true;
            PingSegmentToolStripMenuItem.Name = "PingSegmentToolStripMenuItem";
            resources.ApplyResources(PingSegmentToolStripMenuItem, "PingSegmentToolStripMenuItem");
            // 
            // BaseStationIPRegistrationToolStripMenuItem
            // 
            BaseStationIPRegistrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ActiveNetworkInterfaceToolStripMenuItem1 });
            BaseStationIPRegistrationToolStripMenuItem.Name = "BaseStationIPRegistrationToolStripMenuItem";
            resources.ApplyResources(BaseStationIPRegistrationToolStripMenuItem, "BaseStationIPRegistrationToolStripMenuItem");
            // 
            // ActiveNetworkInterfaceToolStripMenuItem1
            // 
            ActiveNetworkInterfaceToolStripMenuItem1.Name = "ActiveNetworkInterfaceToolStripMenuItem1";
            resources.ApplyResources(ActiveNetworkInterfaceToolStripMenuItem1, "ActiveNetworkInterfaceToolStripMenuItem1");
            // 
            // ProtocolToolStripMenuItem
            // 
            ProtocolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { PPM4ToolStripMenuItem, PPM16ToolStripMenuItem, MCMIToolStripMenuItem });
            resources.ApplyResources(ProtocolToolStripMenuItem, "ProtocolToolStripMenuItem");
            ProtocolToolStripMenuItem.Name = "ProtocolToolStripMenuItem";
            // 
            // PPM4ToolStripMenuItem
            // 
            PPM4ToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(PPM4ToolStripMenuItem, "PPM4ToolStripMenuItem");
            PPM4ToolStripMenuItem.Name = "PPM4ToolStripMenuItem";
            // 
            // PPM16ToolStripMenuItem
            // 
            PPM16ToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(PPM16ToolStripMenuItem, "PPM16ToolStripMenuItem");
            PPM16ToolStripMenuItem.Name = "PPM16ToolStripMenuItem";
            // 
            // MCMIToolStripMenuItem
            // 
            MCMIToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(MCMIToolStripMenuItem, "MCMIToolStripMenuItem");
            MCMIToolStripMenuItem.Name = "MCMIToolStripMenuItem";
            // 
            // SetReportsRootDirectoryToolStripMenuItem
            // 
            SetReportsRootDirectoryToolStripMenuItem.Name = "SetReportsRootDirectoryToolStripMenuItem";
            resources.ApplyResources(SetReportsRootDirectoryToolStripMenuItem, "SetReportsRootDirectoryToolStripMenuItem");
            // 
            // EnableBeaconSupportToolStripMenuItem
            // 
            EnableBeaconSupportToolStripMenuItem.Checked = true;
            EnableBeaconSupportToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            EnableBeaconSupportToolStripMenuItem.Name = "EnableBeaconSupportToolStripMenuItem";
            resources.ApplyResources(EnableBeaconSupportToolStripMenuItem, "EnableBeaconSupportToolStripMenuItem");
            // 
            // BaseStationToolStripMenuItem
            // 
            BaseStationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BSCommandToolStripMenuItem, SetHostnameToolStripMenuItem, SetServerAddressToolStripMenuItem, UTRXToolStripMenuItem, HighSpeedFELToolStripMenuItem });
            BaseStationToolStripMenuItem.Name = "BaseStationToolStripMenuItem";
            resources.ApplyResources(BaseStationToolStripMenuItem, "BaseStationToolStripMenuItem");
            // 
            // BSCommandToolStripMenuItem
            // 
            BSCommandToolStripMenuItem.Name = "BSCommandToolStripMenuItem";
            resources.ApplyResources(BSCommandToolStripMenuItem, "BSCommandToolStripMenuItem");
            // 
            // SetHostnameToolStripMenuItem
            // 
            SetHostnameToolStripMenuItem.Name = "SetHostnameToolStripMenuItem";
            resources.ApplyResources(SetHostnameToolStripMenuItem, "SetHostnameToolStripMenuItem");
            // 
            // SetServerAddressToolStripMenuItem
            // 
            SetServerAddressToolStripMenuItem.Name = "SetServerAddressToolStripMenuItem";
            resources.ApplyResources(SetServerAddressToolStripMenuItem, "SetServerAddressToolStripMenuItem");
            // 
            // UTRXToolStripMenuItem
            // 
            UTRXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { APSettingsToolStripMenuItem, IPSettingsToolStripMenuItem });
            UTRXToolStripMenuItem.Name = "UTRXToolStripMenuItem";
            resources.ApplyResources(UTRXToolStripMenuItem, "UTRXToolStripMenuItem");
            // 
            // APSettingsToolStripMenuItem
            // 
            APSettingsToolStripMenuItem.Name = "APSettingsToolStripMenuItem";
            resources.ApplyResources(APSettingsToolStripMenuItem, "APSettingsToolStripMenuItem");
            // 
            // IPSettingsToolStripMenuItem
            // 
            IPSettingsToolStripMenuItem.Name = "IPSettingsToolStripMenuItem";
            resources.ApplyResources(IPSettingsToolStripMenuItem, "IPSettingsToolStripMenuItem");
            // 
            // HighSpeedFELToolStripMenuItem
            // 
            HighSpeedFELToolStripMenuItem.Name = "HighSpeedFELToolStripMenuItem";
            resources.ApplyResources(HighSpeedFELToolStripMenuItem, "HighSpeedFELToolStripMenuItem");
            // 
            // TRXToolStripMenuItem
            // 
            TRXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { TRXLocalCommandToolStripMenuItem, TRX50ToolStripMenuItem, GetStatisticsToolStripMenuItem });
            TRXToolStripMenuItem.Name = "TRXToolStripMenuItem";
            resources.ApplyResources(TRXToolStripMenuItem, "TRXToolStripMenuItem");
            // 
            // TRXLocalCommandToolStripMenuItem
            // 
            TRXLocalCommandToolStripMenuItem.Name = "TRXLocalCommandToolStripMenuItem";
            resources.ApplyResources(TRXLocalCommandToolStripMenuItem, "TRXLocalCommandToolStripMenuItem");
            // 
            // TRX50ToolStripMenuItem
            // 
            TRX50ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { TRX50DumpEEPROMToolStripMenuItem, ToolStripMenuItem1, ToolStripMenuItem4 });
            TRX50ToolStripMenuItem.Name = "TRX50ToolStripMenuItem";
            resources.ApplyResources(TRX50ToolStripMenuItem, "TRX50ToolStripMenuItem");
            // 
            // TRX50DumpEEPROMToolStripMenuItem
            // 
            TRX50DumpEEPROMToolStripMenuItem.Name = "TRX50DumpEEPROMToolStripMenuItem";
            resources.ApplyResources(TRX50DumpEEPROMToolStripMenuItem, "TRX50DumpEEPROMToolStripMenuItem");
            // 
            // ToolStripMenuItem1
            // 
            ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { EnableC3ModeToolStripMenuItem, DisableC3ModeToolStripMenuItem });
            ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            resources.ApplyResources(ToolStripMenuItem1, "ToolStripMenuItem1");
            // 
            // EnableC3ModeToolStripMenuItem
            // 
            EnableC3ModeToolStripMenuItem.Name = "EnableC3ModeToolStripMenuItem";
            resources.ApplyResources(EnableC3ModeToolStripMenuItem, "EnableC3ModeToolStripMenuItem");
            // 
            // DisableC3ModeToolStripMenuItem
            // 
            DisableC3ModeToolStripMenuItem.Name = "DisableC3ModeToolStripMenuItem";
            resources.ApplyResources(DisableC3ModeToolStripMenuItem, "DisableC3ModeToolStripMenuItem");
            // 
            // ToolStripMenuItem4
            // 
            ToolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { EnableOldDmModeToolStripMenuItem, DisableOldDmModeToolStripMenuItem });
            ToolStripMenuItem4.Name = "ToolStripMenuItem4";
            resources.ApplyResources(ToolStripMenuItem4, "ToolStripMenuItem4");
            // 
            // EnableOldDmModeToolStripMenuItem
            // 
            EnableOldDmModeToolStripMenuItem.Name = "EnableOldDmModeToolStripMenuItem";
            resources.ApplyResources(EnableOldDmModeToolStripMenuItem, "EnableOldDmModeToolStripMenuItem");
            // 
            // DisableOldDmModeToolStripMenuItem
            // 
            DisableOldDmModeToolStripMenuItem.Name = "DisableOldDmModeToolStripMenuItem";
            resources.ApplyResources(DisableOldDmModeToolStripMenuItem, "DisableOldDmModeToolStripMenuItem");
            // 
            // GetStatisticsToolStripMenuItem
            // 
            resources.ApplyResources(GetStatisticsToolStripMenuItem, "GetStatisticsToolStripMenuItem");
            GetStatisticsToolStripMenuItem.Name = "GetStatisticsToolStripMenuItem";
            // 
            // HelpToolStripMenuItem
            // 
            HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { UserManualToolStripMenuItem, AboutToolStripMenuItem });
            HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            resources.ApplyResources(HelpToolStripMenuItem, "HelpToolStripMenuItem");
            // 
            // UserManualToolStripMenuItem
            // 
            UserManualToolStripMenuItem.Name = "UserManualToolStripMenuItem";
            resources.ApplyResources(UserManualToolStripMenuItem, "UserManualToolStripMenuItem");
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            resources.ApplyResources(AboutToolStripMenuItem, "AboutToolStripMenuItem");
            // 
            // gbInfra
            // 
            gbInfra.Controls.Add(ProgBar);
            gbInfra.Controls.Add(tabTrxAndConn);
            gbInfra.Controls.Add(gbBaseStation);
            resources.ApplyResources(gbInfra, "gbInfra");
            gbInfra.Name = "gbInfra";
            gbInfra.TabStop = false;
            // 
            // ProgBar
            // 
            resources.ApplyResources(ProgBar, "ProgBar");
            ProgBar.Name = "ProgBar";
            // 
            // tabTrxAndConn
            // 
            tabTrxAndConn.Controls.Add(tabBeacon);
            tabTrxAndConn.Controls.Add(tabTrx);
            tabTrxAndConn.Controls.Add(tabFAT);
            tabTrxAndConn.Controls.Add(tabIRL);
            tabTrxAndConn.Controls.Add(tabIpReg);
            tabTrxAndConn.Controls.Add(tabFwUpgrade);
            tabTrxAndConn.Controls.Add(tabConn);
            resources.ApplyResources(tabTrxAndConn, "tabTrxAndConn");
            tabTrxAndConn.Name = "tabTrxAndConn";
            tabTrxAndConn.SelectedIndex = 1;
            // 
            // tabBeacon
            // 
            tabBeacon.BackColor = System.Drawing.SystemColors.Control;
            tabBeacon.Controls.Add(btnBeaconRefreshTable);
            tabBeacon.Controls.Add(dgvBeacon);
            resources.ApplyResources(tabBeacon, "tabBeacon");
            tabBeacon.Name = "tabBeacon";
            // 
            // btnBeaconRefreshTable
            // 
            resources.ApplyResources(btnBeaconRefreshTable, "btnBeaconRefreshTable");
            btnBeaconRefreshTable.Name = "btnBeaconRefreshTable";
            btnBeaconRefreshTable.UseVisualStyleBackColor = true;
            // 
            // dgvBeacon
            // 
            dgvBeacon.AllowUserToAddRows = false;
            dgvBeacon.AllowUserToDeleteRows = false;
            dgvBeacon.AllowUserToResizeColumns = false;
            dgvBeacon.AllowUserToResizeRows = false;
            dgvBeacon.BackgroundColor = System.Drawing.SystemColors.Control;
            dgvBeacon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvBeacon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBeacon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { DataGridViewTextBoxColumn10, DataGridViewTextBoxColumn11, DataGridViewTextBoxColumn12, DataGridViewTextBoxColumn22, DataGridViewTextBoxColumn23, DataGridViewTextBoxColumn24, DataGridViewButtonColumn1 });
            dgvBeacon.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(dgvBeacon, "dgvBeacon");
            dgvBeacon.MultiSelect = false;
            dgvBeacon.Name = "dgvBeacon";
            dgvBeacon.RowHeadersVisible = false;
            dgvBeacon.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvBeacon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvBeacon.ShowEditingIcon = false;
            // 
            // DataGridViewTextBoxColumn10
            // 
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DataGridViewTextBoxColumn10.DefaultCellStyle = DataGridViewCellStyle2;
            resources.ApplyResources(DataGridViewTextBoxColumn10, "DataGridViewTextBoxColumn10");
            DataGridViewTextBoxColumn10.Name = "DataGridViewTextBoxColumn10";
            DataGridViewTextBoxColumn10.ReadOnly = true;
            DataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewTextBoxColumn11
            // 
            resources.ApplyResources(DataGridViewTextBoxColumn11, "DataGridViewTextBoxColumn11");
            DataGridViewTextBoxColumn11.Name = "DataGridViewTextBoxColumn11";
            DataGridViewTextBoxColumn11.ReadOnly = true;
            DataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewTextBoxColumn12
            // 
            resources.ApplyResources(DataGridViewTextBoxColumn12, "DataGridViewTextBoxColumn12");
            DataGridViewTextBoxColumn12.Name = "DataGridViewTextBoxColumn12";
            DataGridViewTextBoxColumn12.ReadOnly = true;
            DataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewTextBoxColumn22
            // 
            resources.ApplyResources(DataGridViewTextBoxColumn22, "DataGridViewTextBoxColumn22");
            DataGridViewTextBoxColumn22.Name = "DataGridViewTextBoxColumn22";
            DataGridViewTextBoxColumn22.ReadOnly = true;
            DataGridViewTextBoxColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewTextBoxColumn23
            // 
            resources.ApplyResources(DataGridViewTextBoxColumn23, "DataGridViewTextBoxColumn23");
            DataGridViewTextBoxColumn23.Name = "DataGridViewTextBoxColumn23";
            DataGridViewTextBoxColumn23.ReadOnly = true;
            DataGridViewTextBoxColumn23.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewTextBoxColumn24
            // 
            resources.ApplyResources(DataGridViewTextBoxColumn24, "DataGridViewTextBoxColumn24");
            DataGridViewTextBoxColumn24.Name = "DataGridViewTextBoxColumn24";
            DataGridViewTextBoxColumn24.ReadOnly = true;
            DataGridViewTextBoxColumn24.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DataGridViewButtonColumn1
            // 
            resources.ApplyResources(DataGridViewButtonColumn1, "DataGridViewButtonColumn1");
            DataGridViewButtonColumn1.Name = "DataGridViewButtonColumn1";
            DataGridViewButtonColumn1.ReadOnly = true;
            DataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            DataGridViewButtonColumn1.Text = "Details";
            // 
            // tabTrx
            // 
            tabTrx.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(tabTrx, "tabTrx");
            tabTrx.Name = "tabTrx";
            // 
            // tabFAT
            // 
            tabFAT.BackColor = System.Drawing.SystemColors.Control;
            tabFAT.Controls.Add(gbFalseAckTest);
            resources.ApplyResources(tabFAT, "tabFAT");
            tabFAT.Name = "tabFAT";
            // 
            // gbFalseAckTest
            // 
            gbFalseAckTest.Controls.Add(Label6);
            gbFalseAckTest.Controls.Add(lvFAT);
            gbFalseAckTest.Controls.Add(Label3);
            gbFalseAckTest.Controls.Add(txtFATacksRec);
            gbFalseAckTest.Controls.Add(Label2);
            gbFalseAckTest.Controls.Add(txtFATframesSent);
            gbFalseAckTest.Controls.Add(Label1);
            gbFalseAckTest.Controls.Add(txtFATframesToSend);
            gbFalseAckTest.Controls.Add(btnFalseAckTest);
            resources.ApplyResources(gbFalseAckTest, "gbFalseAckTest");
            gbFalseAckTest.Name = "gbFalseAckTest";
            gbFalseAckTest.TabStop = false;
            // 
            // Label6
            // 
            resources.ApplyResources(Label6, "Label6");
            Label6.Name = "Label6";
            // 
            // lvFAT
            // 
            lvFAT.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader1, ColumnHeader2 });
            lvFAT.FullRowSelect = true;
            lvFAT.GridLines = true;
            lvFAT.HideSelection = false;
            resources.ApplyResources(lvFAT, "lvFAT");
            lvFAT.Name = "lvFAT";
            lvFAT.UseCompatibleStateImageBehavior = false;
            lvFAT.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            resources.ApplyResources(ColumnHeader1, "ColumnHeader1");
            // 
            // ColumnHeader2
            // 
            resources.ApplyResources(ColumnHeader2, "ColumnHeader2");
            // 
            // Label3
            // 
            resources.ApplyResources(Label3, "Label3");
            Label3.Name = "Label3";
            // 
            // txtFATacksRec
            // 
            txtFATacksRec.BackColor = System.Drawing.SystemColors.Window;
            txtFATacksRec.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(txtFATacksRec, "txtFATacksRec");
            txtFATacksRec.Name = "txtFATacksRec";
            txtFATacksRec.ReadOnly = true;
            // 
            // Label2
            // 
            resources.ApplyResources(Label2, "Label2");
            Label2.Name = "Label2";
            // 
            // txtFATframesSent
            // 
            txtFATframesSent.BackColor = System.Drawing.SystemColors.Window;
            txtFATframesSent.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(txtFATframesSent, "txtFATframesSent");
            txtFATframesSent.Name = "txtFATframesSent";
            txtFATframesSent.ReadOnly = true;
            // 
            // Label1
            // 
            resources.ApplyResources(Label1, "Label1");
            Label1.Name = "Label1";
            // 
            // txtFATframesToSend
            // 
            txtFATframesToSend.BackColor = System.Drawing.SystemColors.Window;
            txtFATframesToSend.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(txtFATframesToSend, "txtFATframesToSend");
            txtFATframesToSend.Name = "txtFATframesToSend";
            // 
            // btnFalseAckTest
            // 
            resources.ApplyResources(btnFalseAckTest, "btnFalseAckTest");
            btnFalseAckTest.Name = "btnFalseAckTest";
            btnFalseAckTest.UseVisualStyleBackColor = true;
            // 
            // tabIRL
            // 
            tabIRL.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(tabIRL, "tabIRL");
            tabIRL.Name = "tabIRL";
            // 
            // tabIpReg
            // 
            tabIpReg.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(tabIpReg, "tabIpReg");
            tabIpReg.Name = "tabIpReg";
            // 
            // tabFwUpgrade
            // 
            tabFwUpgrade.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(tabFwUpgrade, "tabFwUpgrade");
            tabFwUpgrade.Name = "tabFwUpgrade";
            // 
            // tabConn
            // 
            tabConn.BackColor = System.Drawing.Color.Transparent;
            tabConn.Controls.Add(txtConnectionStatus);
            resources.ApplyResources(tabConn, "tabConn");
            tabConn.Name = "tabConn";
            // 
            // txtConnectionStatus
            // 
            resources.ApplyResources(txtConnectionStatus, "txtConnectionStatus");
            txtConnectionStatus.Name = "txtConnectionStatus";
            // 
            // gbBaseStation
            // 
            gbBaseStation.Controls.Add(btnRebootTrx);
            gbBaseStation.Controls.Add(lblBsMacAddress);
            gbBaseStation.Controls.Add(txtBsMacAddress);
            gbBaseStation.Controls.Add(lblBsHostname);
            gbBaseStation.Controls.Add(txtBsHostname);
            gbBaseStation.Controls.Add(cbBsConnection);
            gbBaseStation.Controls.Add(txtBsConnection);
            gbBaseStation.Controls.Add(lblBsType);
            gbBaseStation.Controls.Add(txtBsType);
            gbBaseStation.Controls.Add(lblBsSwid);
            gbBaseStation.Controls.Add(txtBsSwid);
            gbBaseStation.Controls.Add(lblBsHwid);
            gbBaseStation.Controls.Add(txtBsHwid);
            gbBaseStation.Controls.Add(btnBaseStationReboot);
            gbBaseStation.Controls.Add(lblBsName);
            gbBaseStation.Controls.Add(txtBsName);
            gbBaseStation.Controls.Add(lblBsAddress);
            gbBaseStation.Controls.Add(btnBaseStationConnect);
            resources.ApplyResources(gbBaseStation, "gbBaseStation");
            gbBaseStation.Name = "gbBaseStation";
            gbBaseStation.TabStop = false;
            // 
            // btnRebootTrx
            // 
            resources.ApplyResources(btnRebootTrx, "btnRebootTrx");
            btnRebootTrx.Name = "btnRebootTrx";
            btnRebootTrx.UseVisualStyleBackColor = true;
            // 
            // lblBsMacAddress
            // 
            resources.ApplyResources(lblBsMacAddress, "lblBsMacAddress");
            lblBsMacAddress.Name = "lblBsMacAddress";
            // 
            // txtBsMacAddress
            // 
            txtBsMacAddress.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(txtBsMacAddress, "txtBsMacAddress");
            txtBsMacAddress.Name = "txtBsMacAddress";
            // 
            // lblBsHostname
            // 
            resources.ApplyResources(lblBsHostname, "lblBsHostname");
            lblBsHostname.Name = "lblBsHostname";
            // 
            // txtBsHostname
            // 
            txtBsHostname.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(txtBsHostname, "txtBsHostname");
            txtBsHostname.Name = "txtBsHostname";
            // 
            // cbBsConnection
            // 
            cbBsConnection.FormattingEnabled = true;
            resources.ApplyResources(cbBsConnection, "cbBsConnection");
            cbBsConnection.Name = "cbBsConnection";
            // 
            // txtBsConnection
            // 
            txtBsConnection.BackColor = System.Drawing.SystemColors.Control;
            txtBsConnection.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(txtBsConnection, "txtBsConnection");
            txtBsConnection.Name = "txtBsConnection";
            // 
            // lblBsType
            // 
            resources.ApplyResources(lblBsType, "lblBsType");
            lblBsType.Name = "lblBsType";
            // 
            // txtBsType
            // 
            txtBsType.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(txtBsType, "txtBsType");
            txtBsType.Name = "txtBsType";
            // 
            // lblBsSwid
            // 
            resources.ApplyResources(lblBsSwid, "lblBsSwid");
            lblBsSwid.Name = "lblBsSwid";
            // 
            // txtBsSwid
            // 
            txtBsSwid.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(txtBsSwid, "txtBsSwid");
            txtBsSwid.Name = "txtBsSwid";
            // 
            // lblBsHwid
            // 
            resources.ApplyResources(lblBsHwid, "lblBsHwid");
            lblBsHwid.Name = "lblBsHwid";
            // 
            // txtBsHwid
            // 
            txtBsHwid.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(txtBsHwid, "txtBsHwid");
            txtBsHwid.Name = "txtBsHwid";
            // 
            // btnBaseStationReboot
            // 
            resources.ApplyResources(btnBaseStationReboot, "btnBaseStationReboot");
            btnBaseStationReboot.Name = "btnBaseStationReboot";
            btnBaseStationReboot.UseVisualStyleBackColor = true;
            // 
            // lblBsName
            // 
            resources.ApplyResources(lblBsName, "lblBsName");
            lblBsName.Name = "lblBsName";
            // 
            // txtBsName
            // 
            txtBsName.BackColor = System.Drawing.SystemColors.Window;
            txtBsName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(txtBsName, "txtBsName");
            txtBsName.Name = "txtBsName";
            // 
            // lblBsAddress
            // 
            resources.ApplyResources(lblBsAddress, "lblBsAddress");
            lblBsAddress.Name = "lblBsAddress";
            // 
            // btnBaseStationConnect
            // 
            resources.ApplyResources(btnBaseStationConnect, "btnBaseStationConnect");
            btnBaseStationConnect.Name = "btnBaseStationConnect";
            btnBaseStationConnect.UseVisualStyleBackColor = true;
            // 
            // TestLabel
            // 
            resources.ApplyResources(TestLabel, "TestLabel");
            // 
            // gbSelectTrx
            // 
            gbSelectTrx.Controls.Add(ComboBoxSubcell);
            gbSelectTrx.Controls.Add(gbTrxGroup4);
            gbSelectTrx.Controls.Add(gbTrxGroup3);
            gbSelectTrx.Controls.Add(gbTrxGroup2);
            gbSelectTrx.Controls.Add(gbTrxGroup1);
            resources.ApplyResources(gbSelectTrx, "gbSelectTrx");
            gbSelectTrx.Name = "gbSelectTrx";
            gbSelectTrx.TabStop = false;
            // 
            // ComboBoxSubcell
            // 
            ComboBoxSubcell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBoxSubcell.FormattingEnabled = true;
            ComboBoxSubcell.Items.AddRange(new object[] { resources.GetString("ComboBoxSubcell.Items"), resources.GetString("ComboBoxSubcell.Items1"), resources.GetString("ComboBoxSubcell.Items2"), resources.GetString("ComboBoxSubcell.Items3"), resources.GetString("ComboBoxSubcell.Items4") });
            resources.ApplyResources(ComboBoxSubcell, "ComboBoxSubcell");
            ComboBoxSubcell.Name = "ComboBoxSubcell";
            // 
            // gbTrxGroup4
            // 
            gbTrxGroup4.Controls.Add(lblTrx32);
            gbTrxGroup4.Controls.Add(cbTrx32);
            gbTrxGroup4.Controls.Add(lblTrx31);
            gbTrxGroup4.Controls.Add(cbTrx31);
            gbTrxGroup4.Controls.Add(lblTrx30);
            gbTrxGroup4.Controls.Add(cbTrx30);
            gbTrxGroup4.Controls.Add(lblTrx29);
            gbTrxGroup4.Controls.Add(cbTrx29);
            gbTrxGroup4.Controls.Add(lblTrx28);
            gbTrxGroup4.Controls.Add(cbTrx28);
            gbTrxGroup4.Controls.Add(lblTrx27);
            gbTrxGroup4.Controls.Add(cbTrx27);
            gbTrxGroup4.Controls.Add(lblTrx26);
            gbTrxGroup4.Controls.Add(cbTrx26);
            gbTrxGroup4.Controls.Add(lblTrx25);
            gbTrxGroup4.Controls.Add(cbTrx25);
            gbTrxGroup4.Controls.Add(cbTrxGroup4);
            resources.ApplyResources(gbTrxGroup4, "gbTrxGroup4");
            gbTrxGroup4.Name = "gbTrxGroup4";
            gbTrxGroup4.TabStop = false;
            // 
            // lblTrx32
            // 
            resources.ApplyResources(lblTrx32, "lblTrx32");
            lblTrx32.Name = "lblTrx32";
            // 
            // cbTrx32
            // 
            resources.ApplyResources(cbTrx32, "cbTrx32");
            cbTrx32.Name = "cbTrx32";
            cbTrx32.UseVisualStyleBackColor = true;
            // 
            // lblTrx31
            // 
            resources.ApplyResources(lblTrx31, "lblTrx31");
            lblTrx31.Name = "lblTrx31";
            // 
            // cbTrx31
            // 
            resources.ApplyResources(cbTrx31, "cbTrx31");
            cbTrx31.Name = "cbTrx31";
            cbTrx31.UseVisualStyleBackColor = true;
            // 
            // lblTrx30
            // 
            resources.ApplyResources(lblTrx30, "lblTrx30");
            lblTrx30.Name = "lblTrx30";
            // 
            // cbTrx30
            // 
            resources.ApplyResources(cbTrx30, "cbTrx30");
            cbTrx30.Name = "cbTrx30";
            cbTrx30.UseVisualStyleBackColor = true;
            // 
            // lblTrx29
            // 
            resources.ApplyResources(lblTrx29, "lblTrx29");
            lblTrx29.Name = "lblTrx29";
            // 
            // cbTrx29
            // 
            resources.ApplyResources(cbTrx29, "cbTrx29");
            cbTrx29.Name = "cbTrx29";
            cbTrx29.UseVisualStyleBackColor = true;
            // 
            // lblTrx28
            // 
            resources.ApplyResources(lblTrx28, "lblTrx28");
            lblTrx28.Name = "lblTrx28";
            // 
            // cbTrx28
            // 
            resources.ApplyResources(cbTrx28, "cbTrx28");
            cbTrx28.Name = "cbTrx28";
            cbTrx28.UseVisualStyleBackColor = true;
            // 
            // lblTrx27
            // 
            resources.ApplyResources(lblTrx27, "lblTrx27");
            lblTrx27.Name = "lblTrx27";
            // 
            // cbTrx27
            // 
            resources.ApplyResources(cbTrx27, "cbTrx27");
            cbTrx27.Name = "cbTrx27";
            cbTrx27.UseVisualStyleBackColor = true;
            // 
            // lblTrx26
            // 
            resources.ApplyResources(lblTrx26, "lblTrx26");
            lblTrx26.Name = "lblTrx26";
            // 
            // cbTrx26
            // 
            resources.ApplyResources(cbTrx26, "cbTrx26");
            cbTrx26.Name = "cbTrx26";
            cbTrx26.UseVisualStyleBackColor = true;
            // 
            // lblTrx25
            // 
            resources.ApplyResources(lblTrx25, "lblTrx25");
            lblTrx25.Name = "lblTrx25";
            // 
            // cbTrx25
            // 
            resources.ApplyResources(cbTrx25, "cbTrx25");
            cbTrx25.Name = "cbTrx25";
            cbTrx25.UseVisualStyleBackColor = true;
            // 
            // cbTrxGroup4
            // 
            resources.ApplyResources(cbTrxGroup4, "cbTrxGroup4");
            cbTrxGroup4.Name = "cbTrxGroup4";
            cbTrxGroup4.UseVisualStyleBackColor = true;
            // 
            // gbTrxGroup3
            // 
            gbTrxGroup3.Controls.Add(lblTrx24);
            gbTrxGroup3.Controls.Add(cbTrx24);
            gbTrxGroup3.Controls.Add(lblTrx23);
            gbTrxGroup3.Controls.Add(cbTrx23);
            gbTrxGroup3.Controls.Add(lblTrx22);
            gbTrxGroup3.Controls.Add(cbTrx22);
            gbTrxGroup3.Controls.Add(lblTrx21);
            gbTrxGroup3.Controls.Add(cbTrx21);
            gbTrxGroup3.Controls.Add(lblTrx20);
            gbTrxGroup3.Controls.Add(cbTrx20);
            gbTrxGroup3.Controls.Add(lblTrx19);
            gbTrxGroup3.Controls.Add(cbTrx19);
            gbTrxGroup3.Controls.Add(lblTrx18);
            gbTrxGroup3.Controls.Add(cbTrx18);
            gbTrxGroup3.Controls.Add(lblTrx17);
            gbTrxGroup3.Controls.Add(cbTrx17);
            gbTrxGroup3.Controls.Add(cbTrxGroup3);
            resources.ApplyResources(gbTrxGroup3, "gbTrxGroup3");
            gbTrxGroup3.Name = "gbTrxGroup3";
            gbTrxGroup3.TabStop = false;
            // 
            // lblTrx24
            // 
            resources.ApplyResources(lblTrx24, "lblTrx24");
            lblTrx24.Name = "lblTrx24";
            // 
            // cbTrx24
            // 
            resources.ApplyResources(cbTrx24, "cbTrx24");
            cbTrx24.Name = "cbTrx24";
            cbTrx24.UseVisualStyleBackColor = true;
            // 
            // lblTrx23
            // 
            resources.ApplyResources(lblTrx23, "lblTrx23");
            lblTrx23.Name = "lblTrx23";
            // 
            // cbTrx23
            // 
            resources.ApplyResources(cbTrx23, "cbTrx23");
            cbTrx23.Name = "cbTrx23";
            cbTrx23.UseVisualStyleBackColor = true;
            // 
            // lblTrx22
            // 
            resources.ApplyResources(lblTrx22, "lblTrx22");
            lblTrx22.Name = "lblTrx22";
            // 
            // cbTrx22
            // 
            resources.ApplyResources(cbTrx22, "cbTrx22");
            cbTrx22.Name = "cbTrx22";
            cbTrx22.UseVisualStyleBackColor = true;
            // 
            // lblTrx21
            // 
            resources.ApplyResources(lblTrx21, "lblTrx21");
            lblTrx21.Name = "lblTrx21";
            // 
            // cbTrx21
            // 
            resources.ApplyResources(cbTrx21, "cbTrx21");
            cbTrx21.Name = "cbTrx21";
            cbTrx21.UseVisualStyleBackColor = true;
            // 
            // lblTrx20
            // 
            resources.ApplyResources(lblTrx20, "lblTrx20");
            lblTrx20.Name = "lblTrx20";
            // 
            // cbTrx20
            // 
            resources.ApplyResources(cbTrx20, "cbTrx20");
            cbTrx20.Name = "cbTrx20";
            cbTrx20.UseVisualStyleBackColor = true;
            // 
            // lblTrx19
            // 
            resources.ApplyResources(lblTrx19, "lblTrx19");
            lblTrx19.Name = "lblTrx19";
            // 
            // cbTrx19
            // 
            resources.ApplyResources(cbTrx19, "cbTrx19");
            cbTrx19.Name = "cbTrx19";
            cbTrx19.UseVisualStyleBackColor = true;
            // 
            // lblTrx18
            // 
            resources.ApplyResources(lblTrx18, "lblTrx18");
            lblTrx18.Name = "lblTrx18";
            // 
            // cbTrx18
            // 
            resources.ApplyResources(cbTrx18, "cbTrx18");
            cbTrx18.Name = "cbTrx18";
            cbTrx18.UseVisualStyleBackColor = true;
            // 
            // lblTrx17
            // 
            resources.ApplyResources(lblTrx17, "lblTrx17");
            lblTrx17.Name = "lblTrx17";
            // 
            // cbTrx17
            // 
            resources.ApplyResources(cbTrx17, "cbTrx17");
            cbTrx17.Name = "cbTrx17";
            cbTrx17.UseVisualStyleBackColor = true;
            // 
            // cbTrxGroup3
            // 
            resources.ApplyResources(cbTrxGroup3, "cbTrxGroup3");
            cbTrxGroup3.Name = "cbTrxGroup3";
            cbTrxGroup3.UseVisualStyleBackColor = true;
            // 
            // gbTrxGroup2
            // 
            gbTrxGroup2.Controls.Add(lblTrx16);
            gbTrxGroup2.Controls.Add(cbTrx16);
            gbTrxGroup2.Controls.Add(lblTrx15);
            gbTrxGroup2.Controls.Add(cbTrx15);
            gbTrxGroup2.Controls.Add(lblTrx14);
            gbTrxGroup2.Controls.Add(cbTrx14);
            gbTrxGroup2.Controls.Add(lblTrx13);
            gbTrxGroup2.Controls.Add(cbTrx13);
            gbTrxGroup2.Controls.Add(lblTrx12);
            gbTrxGroup2.Controls.Add(cbTrx12);
            gbTrxGroup2.Controls.Add(lblTrx11);
            gbTrxGroup2.Controls.Add(cbTrx11);
            gbTrxGroup2.Controls.Add(lblTrx10);
            gbTrxGroup2.Controls.Add(cbTrx10);
            gbTrxGroup2.Controls.Add(lblTrx9);
            gbTrxGroup2.Controls.Add(cbTrx9);
            gbTrxGroup2.Controls.Add(cbTrxGroup2);
            resources.ApplyResources(gbTrxGroup2, "gbTrxGroup2");
            gbTrxGroup2.Name = "gbTrxGroup2";
            gbTrxGroup2.TabStop = false;
            // 
            // lblTrx16
            // 
            resources.ApplyResources(lblTrx16, "lblTrx16");
            lblTrx16.Name = "lblTrx16";
            // 
            // cbTrx16
            // 
            resources.ApplyResources(cbTrx16, "cbTrx16");
            cbTrx16.Name = "cbTrx16";
            cbTrx16.UseVisualStyleBackColor = true;
            // 
            // lblTrx15
            // 
            resources.ApplyResources(lblTrx15, "lblTrx15");
            lblTrx15.Name = "lblTrx15";
            // 
            // cbTrx15
            // 
            resources.ApplyResources(cbTrx15, "cbTrx15");
            cbTrx15.Name = "cbTrx15";
            cbTrx15.UseVisualStyleBackColor = true;
            // 
            // lblTrx14
            // 
            resources.ApplyResources(lblTrx14, "lblTrx14");
            lblTrx14.Name = "lblTrx14";
            // 
            // cbTrx14
            // 
            resources.ApplyResources(cbTrx14, "cbTrx14");
            cbTrx14.Name = "cbTrx14";
            cbTrx14.UseVisualStyleBackColor = true;
            // 
            // lblTrx13
            // 
            resources.ApplyResources(lblTrx13, "lblTrx13");
            lblTrx13.Name = "lblTrx13";
            // 
            // cbTrx13
            // 
            resources.ApplyResources(cbTrx13, "cbTrx13");
            cbTrx13.Name = "cbTrx13";
            cbTrx13.UseVisualStyleBackColor = true;
            // 
            // lblTrx12
            // 
            resources.ApplyResources(lblTrx12, "lblTrx12");
            lblTrx12.Name = "lblTrx12";
            // 
            // cbTrx12
            // 
            resources.ApplyResources(cbTrx12, "cbTrx12");
            cbTrx12.Name = "cbTrx12";
            cbTrx12.UseVisualStyleBackColor = true;
            // 
            // lblTrx11
            // 
            resources.ApplyResources(lblTrx11, "lblTrx11");
            lblTrx11.Name = "lblTrx11";
            // 
            // cbTrx11
            // 
            resources.ApplyResources(cbTrx11, "cbTrx11");
            cbTrx11.Name = "cbTrx11";
            cbTrx11.UseVisualStyleBackColor = true;
            // 
            // lblTrx10
            // 
            resources.ApplyResources(lblTrx10, "lblTrx10");
            lblTrx10.Name = "lblTrx10";
            // 
            // cbTrx10
            // 
            resources.ApplyResources(cbTrx10, "cbTrx10");
            cbTrx10.Name = "cbTrx10";
            cbTrx10.UseVisualStyleBackColor = true;
            // 
            // lblTrx9
            // 
            resources.ApplyResources(lblTrx9, "lblTrx9");
            lblTrx9.Name = "lblTrx9";
            // 
            // cbTrx9
            // 
            resources.ApplyResources(cbTrx9, "cbTrx9");
            cbTrx9.Name = "cbTrx9";
            cbTrx9.UseVisualStyleBackColor = true;
            // 
            // cbTrxGroup2
            // 
            resources.ApplyResources(cbTrxGroup2, "cbTrxGroup2");
            cbTrxGroup2.Name = "cbTrxGroup2";
            cbTrxGroup2.UseVisualStyleBackColor = true;
            // 
            // gbTrxGroup1
            // 
            gbTrxGroup1.Controls.Add(lblTrx8);
            gbTrxGroup1.Controls.Add(cbTrx8);
            gbTrxGroup1.Controls.Add(lblTrx7);
            gbTrxGroup1.Controls.Add(cbTrx7);
            gbTrxGroup1.Controls.Add(lblTrx6);
            gbTrxGroup1.Controls.Add(cbTrx6);
            gbTrxGroup1.Controls.Add(lblTrx5);
            gbTrxGroup1.Controls.Add(cbTrx5);
            gbTrxGroup1.Controls.Add(lblTrx4);
            gbTrxGroup1.Controls.Add(cbTrx4);
            gbTrxGroup1.Controls.Add(lblTrx3);
            gbTrxGroup1.Controls.Add(cbTrx3);
            gbTrxGroup1.Controls.Add(lblTrx2);
            gbTrxGroup1.Controls.Add(cbTrx2);
            gbTrxGroup1.Controls.Add(lblTrx1);
            gbTrxGroup1.Controls.Add(cbTrx1);
            gbTrxGroup1.Controls.Add(cbTrxGroup1);
            resources.ApplyResources(gbTrxGroup1, "gbTrxGroup1");
            gbTrxGroup1.Name = "gbTrxGroup1";
            gbTrxGroup1.TabStop = false;
            // 
            // lblTrx8
            // 
            resources.ApplyResources(lblTrx8, "lblTrx8");
            lblTrx8.Name = "lblTrx8";
            // 
            // cbTrx8
            // 
            resources.ApplyResources(cbTrx8, "cbTrx8");
            cbTrx8.Name = "cbTrx8";
            cbTrx8.UseVisualStyleBackColor = true;
            // 
            // lblTrx7
            // 
            resources.ApplyResources(lblTrx7, "lblTrx7");
            lblTrx7.Name = "lblTrx7";
            // 
            // cbTrx7
            // 
            resources.ApplyResources(cbTrx7, "cbTrx7");
            cbTrx7.Name = "cbTrx7";
            cbTrx7.UseVisualStyleBackColor = true;
            // 
            // lblTrx6
            // 
            resources.ApplyResources(lblTrx6, "lblTrx6");
            lblTrx6.Name = "lblTrx6";
            // 
            // cbTrx6
            // 
            resources.ApplyResources(cbTrx6, "cbTrx6");
            cbTrx6.Name = "cbTrx6";
            cbTrx6.UseVisualStyleBackColor = true;
            // 
            // lblTrx5
            // 
            resources.ApplyResources(lblTrx5, "lblTrx5");
            lblTrx5.Name = "lblTrx5";
            // 
            // cbTrx5
            // 
            resources.ApplyResources(cbTrx5, "cbTrx5");
            cbTrx5.Name = "cbTrx5";
            cbTrx5.UseVisualStyleBackColor = true;
            // 
            // lblTrx4
            // 
            resources.ApplyResources(lblTrx4, "lblTrx4");
            lblTrx4.Name = "lblTrx4";
            // 
            // cbTrx4
            // 
            resources.ApplyResources(cbTrx4, "cbTrx4");
            cbTrx4.Name = "cbTrx4";
            cbTrx4.UseVisualStyleBackColor = true;
            // 
            // lblTrx3
            // 
            resources.ApplyResources(lblTrx3, "lblTrx3");
            lblTrx3.Name = "lblTrx3";
            // 
            // cbTrx3
            // 
            resources.ApplyResources(cbTrx3, "cbTrx3");
            cbTrx3.Name = "cbTrx3";
            cbTrx3.UseVisualStyleBackColor = true;
            // 
            // lblTrx2
            // 
            resources.ApplyResources(lblTrx2, "lblTrx2");
            lblTrx2.Name = "lblTrx2";
            // 
            // cbTrx2
            // 
            resources.ApplyResources(cbTrx2, "cbTrx2");
            cbTrx2.Name = "cbTrx2";
            cbTrx2.UseVisualStyleBackColor = true;
            // 
            // lblTrx1
            // 
            resources.ApplyResources(lblTrx1, "lblTrx1");
            lblTrx1.Name = "lblTrx1";
            // 
            // cbTrx1
            // 
            resources.ApplyResources(cbTrx1, "cbTrx1");
            cbTrx1.Name = "cbTrx1";
            cbTrx1.UseVisualStyleBackColor = true;
            // 
            // cbTrxGroup1
            // 
            resources.ApplyResources(cbTrxGroup1, "cbTrxGroup1");
            cbTrxGroup1.Name = "cbTrxGroup1";
            cbTrxGroup1.UseVisualStyleBackColor = true;
            // 
            // exitTimer
            // 
            exitTimer.Interval = 500;
            // 
            // btnCalibrate
            // 
            resources.ApplyResources(btnCalibrate, "btnCalibrate");
            btnCalibrate.Name = "btnCalibrate";
            btnCalibrate.UseVisualStyleBackColor = true;
            // 
            // bntExit
            // 
            resources.ApplyResources(bntExit, "bntExit");
            bntExit.Name = "bntExit";
            bntExit.UseVisualStyleBackColor = true;
            // 
            // testTimeoutTimer
            // 
            testTimeoutTimer.Interval = 7200000;
            // 
            // StatusStrip
            // 
            StatusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { StatusBar });
            resources.ApplyResources(StatusStrip, "StatusStrip");
            StatusStrip.Name = "StatusStrip";
            StatusStrip.SizingGrip = false;
            StatusStrip.Stretch = false;
            // 
            // StatusBar
            // 
            resources.ApplyResources(StatusBar, "StatusBar");
            StatusBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            StatusBar.Name = "StatusBar";
            StatusBar.Spring = true;
            // 
            // bntLEDtoggle
            // 
            resources.ApplyResources(bntLEDtoggle, "bntLEDtoggle");
            bntLEDtoggle.Name = "bntLEDtoggle";
            bntLEDtoggle.UseVisualStyleBackColor = true;
            // 
            // ToolTip1
            // 
            ToolTip1.AutoPopDelay = 5000;
            ToolTip1.InitialDelay = 200;
            ToolTip1.ReshowDelay = 100;
            // 
            // DataGridViewTextBoxColumn1
            // 
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            DataGridViewCellStyle3.NullValue = null;
            DataGridViewTextBoxColumn1.DefaultCellStyle = DataGridViewCellStyle3;
            resources.ApplyResources(DataGridViewTextBoxColumn1, "DataGridViewTextBoxColumn1");
            DataGridViewTextBoxColumn1.Image = My.Resources.Resources.applied_normal;
            DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
            DataGridViewTextBoxColumn1.ReadOnly = true;
            DataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(bntLEDtoggle);
            Controls.Add(StatusStrip);
            Controls.Add(bntExit);
            Controls.Add(btnCalibrate);
            Controls.Add(gbSelectTrx);
            Controls.Add(gbInfra);
            Controls.Add(MenuStrip1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MainMenuStrip = MenuStrip1;
            MaximizeBox = false;
            Name = "frmMain";
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            gbInfra.ResumeLayout(false);
            tabTrxAndConn.ResumeLayout(false);
            tabBeacon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvBeacon).EndInit();
            tabFAT.ResumeLayout(false);
            gbFalseAckTest.ResumeLayout(false);
            gbFalseAckTest.PerformLayout();
            tabConn.ResumeLayout(false);
            tabConn.PerformLayout();
            gbBaseStation.ResumeLayout(false);
            gbBaseStation.PerformLayout();
            gbSelectTrx.ResumeLayout(false);
            gbTrxGroup4.ResumeLayout(false);
            gbTrxGroup4.PerformLayout();
            gbTrxGroup3.ResumeLayout(false);
            gbTrxGroup3.PerformLayout();
            gbTrxGroup2.ResumeLayout(false);
            gbTrxGroup2.PerformLayout();
            gbTrxGroup1.ResumeLayout(false);
            gbTrxGroup1.PerformLayout();
            StatusStrip.ResumeLayout(false);
            StatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
