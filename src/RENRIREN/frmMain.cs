/*
 * Runs the main window of the tool. On load it creates the Documents folders, embeds the child
 * forms in tab pages, builds index arrays over the 32 transceiver checkboxes and 4 group
 * checkboxes, and fills the connection combo with the saved IP followed by the sorted serial port
 * names. The connection text goes through Connect, which parses either a COM port or an IP with
 * optional port, saves it to settings and creates a new Infrastructure in Common.mInfra. State
 * shared with the rest of the program lives in Common: handlers set mStatus to BUSY or a running
 * state and back to READY. Closing is deferred through exitTimer until mStatus is READY again.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Event handlers are attached before InitializeComponent, and the arrays are only
        /// allocated here; Main_Load fills them, so nothing indexes cbTrx, lblTrx or the group
        /// arrays before Load has run.
        /// </summary>
        public frmMain()
        {
            this.Activated += new System.EventHandler(Main_Activated);
            this.Shown += new System.EventHandler(frmMain_Shown);
            this.Load += new System.EventHandler(Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Main_FormClosing);

            // Sizes are written as upper bound plus one, so mSubcell is 5 rows by 32 columns and
            // the control arrays hold 32 and 4 slots, matching the loop bounds 0..31, 0..4 and
            // 0..3 used in Main_Load.
            this.mSubcell = new bool[4 + 1, 31 + 1];
            exitReq = false;
            this.cbTrx = new System.Windows.Forms.CheckBox[31 + 1];
            this.lblTrx = new System.Windows.Forms.Label[31 + 1];
            this.cbTrxGroup = new System.Windows.Forms.CheckBox[3 + 1];
            this.gbTrxGroup = new System.Windows.Forms.GroupBox[3 + 1];
            this.mBatch = new frmDefineBatch();

            InitializeComponent();
        }

        /// <summary>
        /// Fires on every activation, including the first one after Shown, so the counter is at
        /// least 1 once the window has appeared.
        /// </summary>
        private void Main_Activated(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                //Main process recalled from outside, restore window.
                WindowState = FormWindowState.Normal;
            }
            mActivationCount = mActivationCount + 1;
        }

        /// <summary>
        /// Shown runs after Load has finished, so mStatus is already READY. Any dialog result other
        /// than OK, or any exception, closes the main form, and Main_FormClosing then takes its
        /// READY branch and lets the close go ahead.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                this.mUser = new frmUser();
                var dialogResult = this.mUser.ShowDialog(this);
                if (dialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Common.AppendStatus("RENRIREN exception: " + ex.Message, true);
                this.Close();
            }

        }

        /// <summary>
        /// Order matters: folders and settings first, then the embedded forms, then the control
        /// arrays, then the connection list. The finally block sets READY even when a step throws,
        /// so a partly loaded window can still be closed.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // Create RENRIREN folders
            mBeaconTab = tabTrxAndConn.TabPages[0];
            // Personal resolves to the user's Documents folder. A failure to create either folder
            // is only reported in a message box, and loading continues.
            var tFenlevelDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RENRIREN");
            var tTrxDumpDir = Path.Combine(tFenlevelDir, "TrxDump");

            if (!System.IO.Directory.Exists(tFenlevelDir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(tFenlevelDir);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString(), "Failed to create directory: MyDocuments\\RENRIREN");
                }
            }

            if (!System.IO.Directory.Exists(tTrxDumpDir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(tTrxDumpDir);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString(), "Failed to create directory: MyDocuments\\RENRIREN\\TrxDump");
                }
            }

            // If the saved dump folder is missing, it falls back to Documents\RENRIREN\TrxDump, which
            // may itself have failed to be created above.
            if (!System.IO.Directory.Exists(RENRIREN.My.MySettingsProperty.Settings.LastTrxDumpDir))
            {
                RENRIREN.My.MySettingsProperty.Settings.LastTrxDumpDir = tTrxDumpDir;
                RENRIREN.My.MySettingsProperty.Settings.Save();
            }

            //Application version
            this.Text = string.Format("{0} {1}", this.Text, Application.ProductVersion.ToString());

            //Application icon
            this.Icon = RENRIREN.My.Resources.Resources.Icon;

            //Create external forms for tabs
            //IRLT E4
            Common.mIrLinkTestForm = new IrLinkTestOuthouse();
            // TopLevel must be false before a Form can be added as a child control, and Dock Fill
            // makes it fill the tab page; the IP register, transceiver and firmware upgrade forms
            // below use the same three steps.
            Common.mIrLinkTestForm.TopLevel = false;
            Common.mIrLinkTestForm.Dock = DockStyle.Fill;
            this.tabIRL.Controls.Add(Common.mIrLinkTestForm);
            Common.mIrLinkTestForm.Show();
            // Calls the shared IRLT menu handler with the E5 menu item as sender and null event
            // args, so startup takes the same path as a user clicking that item.
            this.IRLTToolStripMenuItem_Click(this.IRLTE5ToolStripMenuItem, null);

            TRXLocalCommandToolStripMenuItem.Visible = false; //Not supported
            this.TRX50DumpEEPROMToolStripMenuItem.Visible = false; //Not supported
            this.BSCommandToolStripMenuItem.Visible = false; //Not supported
            this.btnRebootTrx.Visible = false; //Not supported

            // Hide the TRX Beacon Support tab.
            tabTrxAndConn.TabPages.Remove(mBeaconTab);
            // Beacon support is forced off and saved on every start, so a true value saved earlier
            // never survives a restart.
            EnableBeaconSupportToolStripMenuItem.Visible = false;
            RENRIREN.My.MySettingsProperty.Settings.BeaconSupport = false;
            RENRIREN.My.MySettingsProperty.Settings.Save();

            //Tx Checkboxes
            //Create an array to access all 32 checkboxes
            cbTrx[0] = this.cbTrx1;
            // The array index is the designer number minus one: cbTrx[0] is cbTrx1 and cbTrx[31]
            // is cbTrx32. cbTrxGroup_CheckedChanged relies on this order when it computes i * 8 +
            // j.
            cbTrx[1] = this.cbTrx2;
            cbTrx[2] = this.cbTrx3;
            cbTrx[3] = this.cbTrx4;
            cbTrx[4] = this.cbTrx5;
            cbTrx[5] = this.cbTrx6;
            cbTrx[6] = this.cbTrx7;
            cbTrx[7] = this.cbTrx8;
            cbTrx[8] = this.cbTrx9;
            cbTrx[9] = this.cbTrx10;
            cbTrx[10] = this.cbTrx11;
            cbTrx[11] = this.cbTrx12;
            cbTrx[12] = this.cbTrx13;
            cbTrx[13] = this.cbTrx14;
            cbTrx[14] = this.cbTrx15;
            cbTrx[15] = this.cbTrx16;
            cbTrx[16] = this.cbTrx17;
            cbTrx[17] = this.cbTrx18;
            cbTrx[18] = this.cbTrx19;
            cbTrx[19] = this.cbTrx20;
            cbTrx[20] = this.cbTrx21;
            cbTrx[21] = this.cbTrx22;
            cbTrx[22] = this.cbTrx23;
            cbTrx[23] = this.cbTrx24;
            cbTrx[24] = this.cbTrx25;
            cbTrx[25] = this.cbTrx26;
            cbTrx[26] = this.cbTrx27;
            cbTrx[27] = this.cbTrx28;
            cbTrx[28] = this.cbTrx29;
            cbTrx[29] = this.cbTrx30;
            cbTrx[30] = this.cbTrx31;
            cbTrx[31] = this.cbTrx32;
            // and 32 transceiver labels
            lblTrx[0] = this.lblTrx1;
            // lblTrx uses the same mapping, so lblTrx[k] is the label next to cbTrx[k].
            lblTrx[1] = this.lblTrx2;
            lblTrx[2] = this.lblTrx3;
            lblTrx[3] = this.lblTrx4;
            lblTrx[4] = this.lblTrx5;
            lblTrx[5] = this.lblTrx6;
            lblTrx[6] = this.lblTrx7;
            lblTrx[7] = this.lblTrx8;
            lblTrx[8] = this.lblTrx9;
            lblTrx[9] = this.lblTrx10;
            lblTrx[10] = this.lblTrx11;
            lblTrx[11] = this.lblTrx12;
            lblTrx[12] = this.lblTrx13;
            lblTrx[13] = this.lblTrx14;
            lblTrx[14] = this.lblTrx15;
            lblTrx[15] = this.lblTrx16;
            lblTrx[16] = this.lblTrx17;
            lblTrx[17] = this.lblTrx18;
            lblTrx[18] = this.lblTrx19;
            lblTrx[19] = this.lblTrx20;
            lblTrx[20] = this.lblTrx21;
            lblTrx[21] = this.lblTrx22;
            lblTrx[22] = this.lblTrx23;
            lblTrx[23] = this.lblTrx24;
            lblTrx[24] = this.lblTrx25;
            lblTrx[25] = this.lblTrx26;
            lblTrx[26] = this.lblTrx27;
            lblTrx[27] = this.lblTrx28;
            lblTrx[28] = this.lblTrx29;
            lblTrx[29] = this.lblTrx30;
            lblTrx[30] = this.lblTrx31;
            lblTrx[31] = this.lblTrx32;


            //Rx Checkbox key-lock groups
            //Create an array to access all 4 checkboxes
            cbTrxGroup[0] = this.cbTrxGroup1;
            // Group index g covers cbTrx[g * 8] to cbTrx[g * 8 + 7]; for example cbTrxGroup3, at
            // index 2, covers cbTrx17 to cbTrx24.
            cbTrxGroup[1] = this.cbTrxGroup2;
            cbTrxGroup[2] = this.cbTrxGroup3;
            cbTrxGroup[3] = this.cbTrxGroup4;
            //and 4 group boxes
            this.gbTrxGroup[0] = this.gbTrxGroup1;
            this.gbTrxGroup[1] = this.gbTrxGroup2;
            this.gbTrxGroup[2] = this.gbTrxGroup3;
            this.gbTrxGroup[3] = this.gbTrxGroup4;

            //Subcells 
            this.ComboBoxSubcell.SelectedIndex = 0;
            // Every transceiver starts disabled and deselected in all five subcell rows.
            // TrxCheckedChangedHandler is attached once per checkbox here, so running this code a
            // second time would attach it twice.
            for (int i = 0; i <= 31; i++)
            {
                cbTrx[i].Enabled = false;
                lblTrx[i].Enabled = false;
                mSubcell[0, i] = false;
                mSubcell[1, i] = false;
                mSubcell[2, i] = false;
                mSubcell[3, i] = false;
                mSubcell[4, i] = false;
                cbTrx[i].CheckedChanged += TrxCheckedChangedHandler;
            }
            for (int i = 0; i <= 3; i++)
            {
                // The designer name is replaced with "0" to "3" so cbTrxGroup_CheckedChanged can
                // parse the group index from its sender. The handler is attached before Checked is
                // set to false, but setting false on a box that is already unchecked raises no
                // CheckedChanged event.
                this.cbTrxGroup[i].Name=(i).ToString();//can use this to read index
                this.cbTrxGroup[i].CheckedChanged += cbTrxGroup_CheckedChanged;
                cbTrxGroup[i].Checked = false;
                cbTrxGroup[i].Enabled = false;
                gbTrxGroup[i].Enabled = false;
            }

            this.txtBsName.Text = RENRIREN.My.MySettingsProperty.Settings.BsName;

            //Com ports
            try
            {
                // tPorts always keeps one spare slot: it starts with 1 slot, and after each port
                // it is copied into an array of i + 1. The final copy trims it to i. Example:
                // ports COM3 and COM1 give [COM3, _], then [COM3, COM1, _], then [COM3, COM1], and
                // after sorting [COM1, COM3]. With no ports i stays 0 and the array ends up empty.
                int i = 0;
                string[] tPorts = new string[1];
                this.cbBsConnection.Items.Clear();
                string connection = RENRIREN.My.MySettingsProperty.Settings.IPAddress; //Last selected
                // Item 0 is always the saved IP setting and serial ports start at index 1; the
                // COMdefault choice below depends on this layout.
                this.cbBsConnection.Items.Add(connection); //always add/move to first position
                foreach (var s in RENRIREN.My.MyProject.Computer.Ports.SerialPortNames)
                {
                    tPorts[i] = s;
                    i++;
                    tPorts = (string[])Utils.CopyArray(tPorts, new string[i + 1]); //Preserve entries when resizing array
                }
                tPorts = (string[])Utils.CopyArray(tPorts, new string[i]);
                // The default string comparison orders the names character by character, so COM10
                // sorts before COM2.
                Array.Sort<string>(tPorts);
                for (int k = 0; k <= tPorts.Length - 1; k++)
                    this.cbBsConnection.Items.Add(tPorts[k]);
                // DefaultCom holds the last text that Connect accepted. The value COMdefault
                // selects the first serial port at index 1, or the IP entry at index 0 when no
                // port was found.
                connection = RENRIREN.My.MySettingsProperty.Settings.DefaultCom;
                if (Operators.CompareString(connection, "COMdefault", false) == 0)
                {
                    if (this.cbBsConnection.Items.Count > 1)
                    {
                        connection = Conversions.ToString(this.cbBsConnection.Items[1]);
                    }
                    else
                    {
                        connection = Conversions.ToString(this.cbBsConnection.Items[0]);
                    }
                }
                this.cbBsConnection.Text = connection;
                mCurrentConnection = this.cbBsConnection.Text;

                //Disable tracing
                InfraStructureUtility.MyTrace.Trace.Switch.Level = System.Diagnostics.SourceLevels.Error;

                //IP register
                Common.mIpRegForm = new frmIpReg();
                // Selections in the IP register form reach IpAddressChanged, which can copy the
                // chosen IP into the connection box.
                Common.mIpRegForm.IpAddressSelectionChanged += new frmIpReg.IpAddressSelectionChangedEventHandler(IpAddressChanged);

                Common.mIpRegForm.TopLevel = false;
                Common.mIpRegForm.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabIpReg.Controls.Add(Common.mIpRegForm);
                Common.mIpRegForm.Show();

                //Trx
                Common.mTransceiversForm = new frmTransceivers();
                Common.mTransceiversForm.TopLevel = false;
                Common.mTransceiversForm.Dock = DockStyle.Fill;
                this.tabTrx.Controls.Add(Common.mTransceiversForm);
                Common.mTransceiversForm.Show();

                Common.mFwUpgrade = new FwUpgrade();
                Common.mFwUpgrade.TopLevel = false;
                Common.mFwUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabFwUpgrade.Controls.Add(Common.mFwUpgrade);
                Common.mFwUpgrade.Show();

                // The MAC address object is created without being embedded in a tab;
                // Main_FormClosing calls its Cancel.
                Common.mMacAddress = new MacAddress();


                // Controls stay disabled and the window shows the disconnected state until Connect
                // succeeds.
                Common.DisableControls();
                Common.SetDisconnectedState();
            }
            catch (Exception ex)
            {


                // If a step above throws, the forms that come after it are never created and their
                // Common fields stay null, which is why Main_FormClosing uses null-conditional
                // calls.
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
            }
            finally
            {
                Common.mStatus = Common.App_Status.READY;
            }

        }

        /// <summary>
        /// The text is copied only when the app is idle, the connection box is visible and the IP
        /// register tab is the selected tab; in any other case the event is ignored. Exceptions are
        /// logged and not rethrown, because this runs inside an event raised by the child form.
        /// </summary>
        private void IpAddressChanged(string _ip)
        {
            try
            {
                if (Common.mStatus == Common.App_Status.READY && cbBsConnection.Visible)
                {
                    if (GetSelectedTabIndex() == (int)TABS.IPREG)
                    {
                        cbBsConnection.Text = _ip;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.AppendStatus("IP reg exception: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Closing happens in two phases. While mStatus is not READY the close is cancelled,
        /// exitTimer starts and the running operation is asked to stop; each tick calls Close
        /// again. Once something sets READY, the next attempt takes the else branch, stops the
        /// timer and drops the connection. Statuses with no matching branch, such as BUSY or
        /// FORCE_DISCONNECT, are only waited on.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            exitReq = true;
            if (Common.mStatus != Common.App_Status.READY)
            {
                e.Cancel = true;
                exitTimer.Start();
                StatusBar.Text = "User close request. Terminating running processes...";
                if (Common.mStatus == Common.App_Status.FAT_RUNNING)
                {
                    modFAT.StopFalseAckTest();
                }
                else if (Common.mStatus == Common.App_Status.IRLT_RUNNING)
                {
                    Common.mIrLinkTestForm.StopIrLinkTest();
                }
                else if (Common.mStatus == Common.App_Status.TRXLEDTOGGLE_RUNNING)
                {
                    Common.mTrxLedToggle.StopToggle();
                }
                else if (Common.mStatus == Common.App_Status.TRXCALIBRATION_RUNNING | Common.mStatus == Common.App_Status.FAT_AUTOCALIBRATION_RUNNING | Common.mStatus == Common.App_Status.IRLT_AUTOCALIBRATION_RUNNING)
                {
                    Common.mCalibrate.Cancel();
                }
            }
            else
            {
                // The timer is stopped first so that no further tick re-enters Close while the
                // connection is torn down.
                exitTimer.Stop();
                //Clean up connections
                if (Common.mInfra != null)
                {
                    Common.mInfra.Disconnect();
                }
                Common.mInfra = null;
            }
            // These run on every close attempt, including the ones that get cancelled, so Cancel
            // may be called several times. Either form is null when Main_Load failed before
            // creating it.
            Common.mIpRegForm?.Cancel();
            Common.mMacAddress?.Cancel();
        }

        /// <summary>
        /// Builds the same list as Main_Load, including the IP entry at index 0 and the spare-slot
        /// array growth, but does not set cbBsConnection.Text from DefaultCom and does not update
        /// mCurrentConnection.
        /// </summary>
        private void RescanCOMPortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Redo same as COM port detection code from Main_load()
            try
            {
                int i = 0;
                string[] tPorts = new string[1];
                this.cbBsConnection.Items.Clear();
                string connection = RENRIREN.My.MySettingsProperty.Settings.IPAddress; //Last selected
                this.cbBsConnection.Items.Add(connection); //always add/move to first position
                foreach (var s in RENRIREN.My.MyProject.Computer.Ports.SerialPortNames)
                {
                    tPorts[i] = s;
                    i++;
                    tPorts = (string[])Utils.CopyArray(tPorts, new string[i + 1]); //Preserve entries when resizing array
                }
                tPorts = (string[])Utils.CopyArray(tPorts, new string[i]);
                Array.Sort<string>(tPorts);
                for (int k = 0; k <= tPorts.Length - 1; k++)
                    this.cbBsConnection.Items.Add(tPorts[k]);
            }
            catch (Exception ex)
            {

                Common.AppendStatus("Exception occured when rescanning COM ports: " + ex.Message, true);
            }

        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Terminate program
            this.Close();
        }

        /// <summary>
        /// The button caption decides the direction: "Connect" connects and any other text
        /// disconnects. Both calls run on the UI thread between BUSY and READY, so a close attempt
        /// made meanwhile would be deferred.
        /// </summary>
        private void btnBaseStationConnect_Click(object sender, EventArgs e)
        {
            Common.mStatus = Common.App_Status.BUSY;
            if (Operators.CompareString(btnBaseStationConnect.Text, "Connect", false) == 0)
            {
                this.Connect();
            }
            else
            {
                this.Disconnect();
            }
            Common.mStatus = Common.App_Status.READY;
        }

        /// <summary>
        /// Status is BUSY only while Reboot runs and is set back to READY when it returns.
        /// </summary>
        private void btnBaseStationReboot_Click(object sender, EventArgs e)
        {
            Common.mStatus = Common.App_Status.BUSY;
            this.Reboot(1000, eReboot.BS);
            Common.mStatus = Common.App_Status.READY;
        }

        /// <summary>
        /// Enter (vbCr) in the combo does the same as clicking the connect button, including the
        /// BUSY and READY bracket.
        /// </summary>
        private void cbBsConnection_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Operators.CompareString(Conversions.ToString(e.KeyChar), Constants.vbCr, false) == 0)
            {
                if (Operators.CompareString(btnBaseStationConnect.Text, "Connect", false) == 0)
                {
                    Common.mStatus = Common.App_Status.BUSY;
                    this.Connect();
                    Common.mStatus = Common.App_Status.READY;
                }
                else
                {
                    Common.mStatus = Common.App_Status.BUSY;
                    this.Disconnect();
                    Common.mStatus = Common.App_Status.READY;
                }
            }
        }

        /// <summary>
        /// The group index is read from the Name set in Main_Load, and the group's Checked value is
        /// copied to its 8 transceiver boxes. Disabled boxes keep their state. Example: Name "1"
        /// updates cbTrx[8] to cbTrx[15], which are cbTrx9 to cbTrx16. Every box whose value
        /// changes raises TrxCheckedChangedHandler.
        /// </summary>
        private void cbTrxGroup_CheckedChanged(object sender, EventArgs e)
        {
            int i = Conversions.ToInteger(NewLateBinding.LateGet(sender, null, "Name", new object[] { }, null, null, null));
            for (int j = 0; j <= 7; j++)
            {
                //Update checkboxes
                if (this.cbTrx[i * 8 + j].Enabled == true)
                {
                    this.cbTrx[i * 8 + j].Checked = Conversions.ToBoolean(NewLateBinding.LateGet(sender, null, "Checked", new object[] { }, null, null, null));
                }
            }
        }

        /// <summary>
        /// The caption is the state flag: "Calibrate transceivers" starts a run, and any other
        /// caption cancels the existing Common.mCalibrate. mStatus is set to TRXCALIBRATION_RUNNING
        /// before Start, so a close or error disconnect made during the run knows to call Cancel.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // Check if with given IP address is connected
            if (CheckConnection())
            {
                if (Operators.CompareString(btnCalibrate.Text, "Calibrate transceivers", false) == 0)
                {
                    //Calibrate, change button to cancel state
                    btnCalibrate.Text = "Cancel calibration";
                    Common.mStatus = Common.App_Status.TRXCALIBRATION_RUNNING;
                    //create calibration object
                    InfraStructureComponent.BaseStation tBaseStation = Common.mInfra.mBasestation;
                    Common.mCalibrate = new Calibrate(ref tBaseStation);
                    Common.mInfra.mBasestation = tBaseStation;
                    //Start calibration
                    Common.mCalibrate.Start();
                }
                else
                {
                    //Cancel calibration
                    Common.AppendStatus("Cancelling calibration...", true);
                    Common.mCalibrate.Cancel();
                }

            }
        }

        /// <summary>
        /// Uses the same caption-as-state pattern as calibration: the start path sets
        /// TRXLEDTOGGLE_RUNNING and stores the new TrxLedToggle in Common, where the timeout timer,
        /// closing and error disconnect look for it when stopping.
        /// </summary>
        private void bntLEDtoggle_Click(object sender, EventArgs e)
        {
            // Check if with given IP address is connected
            if (CheckConnection())
            {
                if (Operators.CompareString(bntLEDtoggle.Text, "Toggle transceiver LED", false) == 0)
                {
                    //Toggle LEDs, change button to cancel state
                    bntLEDtoggle.Text = "Stop LED toggle";
                    Common.mStatus = Common.App_Status.TRXLEDTOGGLE_RUNNING;
                    // Same ref round trip as in btnCalibrate_Click, so the toggle object and
                    // Common.mInfra end up holding the same base station.
                    InfraStructureComponent.BaseStation tBaseStation = Common.mInfra.mBasestation;
                    Common.mTrxLedToggle = new TrxLedToggle(ref tBaseStation);
                    Common.mInfra.mBasestation = tBaseStation;
                    //Start toggle process
                    Common.mTrxLedToggle.StartToggle();
                }
                else
                {
                    //Cancel ongoing toggle
                    Common.AppendStatus("Stopping LED toggle...", true);
                    Common.mTrxLedToggle.StopToggle();
                }
            }
        }

        /// <summary>
        /// There are three caption states. "Start test" runs an autocalibration first, "Cancel
        /// calibration" cancels that calibration, and any other caption is taken as a running test,
        /// which is stopped through modFAT.
        /// </summary>
        private void btnFalseAckTest_Click(object sender, EventArgs e)
        {
            // Check if with given IP address is connected
            if (CheckConnection())
            {
                if (Operators.CompareString(btnFalseAckTest.Text, "Start test", false) == 0)
                {
                    //Start calibration, change button to cancel state
                    lvFAT.Items.Clear(); //Clear last result
                    // The status is set and the list is cleared before Start, so the calibration
                    // run begins with FAT_AUTOCALIBRATION_RUNNING already visible to the close
                    // handler.
                    Common.mStatus = Common.App_Status.FAT_AUTOCALIBRATION_RUNNING;
                    btnFalseAckTest.Text = "Cancel calibration";
                    //Create a calibration object and start calibration
                    InfraStructureComponent.BaseStation tBaseStation = Common.mInfra.mBasestation;
                    Common.mCalibrate = new Calibrate(ref tBaseStation);
                    Common.mInfra.mBasestation = tBaseStation;
                    Common.mCalibrate.Start();
                }
                else if (Operators.CompareString(btnFalseAckTest.Text, "Cancel calibration", false) == 0)
                {
                    //Cancel ongoing calibration
                    Common.AppendStatus("Cancelling false ACK test...", true);
                    Common.mCalibrate.Cancel();
                }
                else
                {
                    //Cancel ongoing false ACK test
                    Common.AppendStatus("Cancelling false ACK test...", true);
                    modFAT.StopFalseAckTest();
                }
            }
        }

        /// <summary>
        /// Switching to the log tab scrolls it to the end. While idle, any tab change also resets
        /// the progress bar and clears the status bar text.
        /// </summary>
        private void tabTrxAndConn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.GetSelectedTabIndex() == (int)TABS.LOG) //Status tab
            {
                if (txtConnectionStatus.Text.Length > 0)
                {
                    //Scroll to bottom
                    txtConnectionStatus.Select(txtConnectionStatus.Text.Length - 1, 0);
                    txtConnectionStatus.ScrollToCaret();
                }
            }
            if (Common.mStatus == Common.App_Status.READY)
            {
                // Clear progress caption
                Common.SetProgressValue(0, 100);
                StatusBar.Text = "";
            }

        }

        /// <summary>
        /// Works as a one-shot timer: it disables itself first, then stops whichever test mStatus
        /// shows as running. For FAT it calls Common.mInfra.CancelFAT, while closing and error
        /// disconnect use modFAT.StopFalseAckTest; any other status does nothing.
        /// </summary>
        private void testTimeoutTimer_Tick(object sender, EventArgs e)
        {
            testTimeoutTimer.Enabled = false;
            if (Common.mStatus == Common.App_Status.IRLT_RUNNING)
            {
                Common.mIrLinkTestForm.StopIrLinkTest();
            }
            else if (Common.mStatus == Common.App_Status.FAT_RUNNING)
            {
                Common.mInfra.CancelFAT();
            }
            else if (Common.mStatus == Common.App_Status.TRXLEDTOGGLE_RUNNING)
            {
                Common.mTrxLedToggle.StopToggle();
            }
        }

        /// <summary>
        /// Each tick only retries Close, and Main_FormClosing decides again whether the status
        /// allows the window to close.
        /// </summary>
        private void exitTimer_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bntExit_Click(object sender, EventArgs e)
        {
            //Terminate program
            this.Close();
        }

        /// <summary>
        /// Accepts "COM" followed by a port number, an IP address, or an IP address followed by ":"
        /// and a port. With clear true, the FAT counters, result list, progress, log, connection
        /// log and report are reset first. On any failure mInfra is left null and the disconnected
        /// state is shown.
        /// </summary>
        private void Connect(bool clear = true)
        {
            try
            {
                Common.DisableControls();
                if (clear)
                {
                    //Clear trx related info
                    txtFATacksRec.Text = "0";
                    txtFATframesSent.Text = "0";
                    lvFAT.Items.Clear();
                    Common.SetProgressValue(0, 100);
                }

                mCurrentConnection = this.cbBsConnection.Text;
                string cs = this.cbBsConnection.Text;
                string ipStr;
                int port;
                // Text shorter than 4 characters is rejected, including a bare "COM", before the
                // Substring calls below, which need at least 4 characters.
                if (cs.Length < 4)
                    throw new Exception("Invalid IP address.");
                if (Operators.CompareString((((@cs)?.Substring(0, 3))), "COM", false) == 0)
                {
                    // For serial ports ipStr becomes the literal "COM" and port the number after
                    // it: "COM12" gives "COM" and 12.
                    ipStr = cs.Substring(0, 3);
                    string tPortStr = cs.Substring(3, cs.Length - 3);
                    if (Versioned.IsNumeric(tPortStr))
                    {
                        port = Convert.ToInt32(tPortStr);
                    }
                    else
                    {
                        throw new Exception("Port is not a numeric value!");
                    }

                }
                else
                {
                    // Only the last colon splits host from port; ":1234" at the end gives port
                    // 1234. Text with no colon is used whole, with the default port.
                    var idxCol = cs.LastIndexOf(":");
                    if (idxCol == -1)
                    {
                        ipStr = (((cs)?.Substring(0, cs.Length)));//Use as is if not containing ':'
                        port = 950; //Noting specified, use default
                    }
                    else
                    {
                        string tPortStr = cs.Substring(idxCol + 1, cs.Length - idxCol - 1);
                        if (Versioned.IsNumeric(tPortStr))
                        {
                            port = Convert.ToInt32(tPortStr);
                        }
                        else
                        {
                            throw new Exception("Port is not a numeric value!");
                        }
                        ipStr = (((cs)?.Substring(0, idxCol)));//Use everything up until the ':'
                    }
                    // Parse throws FormatException on invalid text, which the catch below logs.
                    // Because this check runs before the settings are written, a bad address is
                    // never saved.
                    System.Net.IPAddress tmpIP = System.Net.IPAddress.Any;
                    tmpIP = System.Net.IPAddress.Parse(ipStr);

                    //Update IP in More Settings
                    cs = ipStr + ":" + port.ToString();
                    RENRIREN.My.MySettingsProperty.Settings.IPAddress=cs;
                    this.cbBsConnection.Text = cs;
                }

                // DefaultCom is saved for both COM and IP forms before the connection attempt, so
                // a text that parsed but failed to connect is still preselected on the next start.
                RENRIREN.My.MySettingsProperty.Settings.DefaultCom = cs;
                RENRIREN.My.MySettingsProperty.Settings.Save();

                if (clear)
                {
                    this.txtConnectionStatus.Clear();
                    Common.mConnLog = null;
                    Common.mConnLog = new ConnectionLog();
                    if (!(Common.mReport == null))
                    {
                        Common.mReport = null;
                    }
                    // The new report is stamped with the current local time.
                    Common.mReport = new Report(DateAndTime.Now);
                }

                //Create an INFRASTRUCTURE object
                Common.mInfra = new Infrastructure();
                //Connect and do infrastructure detection
                if (Common.mInfra.Connect(ipStr, Conversions.ToString(port)))
                {
                    //Successfully connected and done discovery
                    Common.AppendStatusDelimiter();
                    Common.AppendStatus("Infrastructure scan completed...", true);
                    Common.SetConnectedState();
                    // After a successful connect the PPM4 menu item is shown as checked.
                    this.PPM4ToolStripMenuItem.Checked = true; //PPM4 as default application type
                }
                else
                {
                    //Failed to connect disconnect        
                    if (!(Common.mInfra == null))
                    {
                        Common.mInfra.Disconnect();
                        Common.mInfra = null;
                    }
                    Common.SetDisconnectedState();
                }

            }
            catch (Exception ex)
            {
                // Runs for exceptions from parsing, settings and Infrastructure.Connect alike.
                // Once mInfra has been created in this call, any failure leaves it disconnected
                // and null, so a non-null mInfra means the last Connect succeeded.
                if (!(Common.mInfra == null))
                {
                    Common.mInfra.Disconnect();
                    Common.mInfra = null;
                }
                Common.AppendStatus("Connect exception: " + ex.Message, true);
                Common.SetDisconnectedState();
            }
        }

        /// <summary>
        /// Used by the connect button and the Enter key, whose callers set BUSY. Unlike
        /// Disconnect(string), it does not stop running operations or wait for them: it disables
        /// the groups directly, drops the connection and restores the "Connect" caption.
        /// </summary>
        private void Disconnect()
        {
            //Clean up a connection withour confirmation
            try
            {
                this.gbBaseStation.Enabled = false;
                this.gbSelectTrx.Enabled = false;
                this.btnCalibrate.Enabled = false;
                this.gbFalseAckTest.Enabled = false;
                Common.mIrLinkTestForm.gbIrLinkTest.Enabled = false;
                this.bntLEDtoggle.Enabled = false;
                Common.SetProgressValue(0, 100);
                if (!(Common.mInfra == null))
                {
                    Common.mInfra.Disconnect();
                    Common.mInfra = null;
                }

                this.btnBaseStationConnect.Text = "Connect";
                Common.SetDisconnectedState();

                Common.AppendStatusDelimiter();
                Common.AppendStatus("Disconnected...", true);
            }
            catch (Exception ex)
            {
                Common.AppendStatus("Disconnect exception: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Error path that can be called from outside the form. It asks the running operation to
        /// stop based on mStatus, shows the message modally, waits until the status returns to
        /// READY, then drops the connection. FAT_AUTOCALIBRATION_RUNNING and
        /// IRLT_AUTOCALIBRATION_RUNNING have no branch here, so nothing is asked to stop for them
        /// and the wait below still applies.
        /// </summary>
        public void Disconnect(string mess)
        {
            //Clean up a connection from error with confirmation and warning
            try
            {
                Common.DisableControls();
                Common.SetProgressValue(0, 100);
                if (Common.mStatus == Common.App_Status.FAT_RUNNING)
                {
                    modFAT.StopFalseAckTest();
                }
                else if (Common.mStatus == Common.App_Status.IRLT_RUNNING)
                {
                    Common.mIrLinkTestForm.StopIrLinkTest();
                }
                else if (Common.mStatus == Common.App_Status.TRXLEDTOGGLE_RUNNING)
                {
                    Common.mTrxLedToggle.StopToggle();
                }
                else if (Common.mStatus == Common.App_Status.TRXCALIBRATION_RUNNING)
                {
                    Common.mCalibrate.Cancel();
                }
                else if (Common.mStatus == Common.App_Status.BUSY)
                {
                    // BUSY is only set by UI handlers, and no worker would clear it, so it is
                    // reset here directly and the wait loop below ends at once.
                    Common.mStatus = Common.App_Status.READY;
                }
                Interaction.MsgBox(mess, MsgBoxStyle.Critical);
                Common.AppendStatus("Waiting for running threads to finish...", true);
                // Running operations must see FORCE_DISCONNECT and set the status back to READY
                // themselves. It is set once, before the wait, so a READY written by a worker
                // while this waits is not overwritten. DoEvents keeps UI-thread callbacks running
                // while this waits. If no worker ever sets READY, this loop never ends.
                if (Common.mStatus != Common.App_Status.READY)
                    Common.mStatus = Common.App_Status.FORCE_DISCONNECT;
                while ((Common.mStatus != Common.App_Status.READY))
                {
                    System.Threading.Thread.Sleep(10); //Wait for thread to exit
                    System.Windows.Forms.Application.DoEvents();
                }

                // After the wait, the cleanup matches Disconnect(): the connection is dropped, the
                // caption is reset and the disconnected state is shown.
                if (!(Common.mInfra == null))
                {
                    Common.mInfra.Disconnect();
                    Common.mInfra = null;
                }

                this.btnBaseStationConnect.Text = "Connect";
                Common.SetDisconnectedState();

                Common.AppendStatusDelimiter();
                Common.AppendStatus("Disconnected...", true);
            }
            catch (Exception ex)
            {
                Common.AppendStatus("Disconnect exception: " + ex.Message, true);
            }

        }
    }
}
