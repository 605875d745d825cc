/*
 * Holds the program's shared state and helpers: the application and test status enums, the current
 * status and selected transceiver, static references to forms and helper objects, and the firmware
 * builds that gate menu items. AppendStatus, AppendStatusDelimiter and SetProgressValue write to
 * the main window's log, the connection log file and the progress bar, handing the call to the UI
 * thread when made from a worker. SetConnectedState and SetDisconnectedState switch the main
 * window and sub-forms between connected and disconnected layouts. Both rely on mIrLinkTestForm,
 * mTransceiversForm and mFwUpgrade being set, and SetConnectedState also relies on mInfra. The
 * remaining methods decode big-endian integers from byte buffers, test whether a file is locked,
 * and format a time stamp.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RENRIREN.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public static class Common
    {
        // Application status
        public enum App_Status
        {
            BUSY,
            FORCE_DISCONNECT,
            FAT_RUNNING,
            IRLT_RUNNING,
            TRXLEDTOGGLE_RUNNING,
            TRXCALIBRATION_RUNNING,
            FAT_AUTOCALIBRATION_RUNNING,
            IRLT_AUTOCALIBRATION_RUNNING,
            READY
        }

        public enum Test_Status
        {
            OK,
            FAILED,
            CANCELLED,
            EXCEPTION,
            NOT_STARTED
        }

        // Application status
        public static App_Status mStatus = App_Status.BUSY;

        // Current selected TRX (for single TRX commands)
        public static int mSelectedTrx = 0;

        public static Infrastructure mInfra;
        /// <summary>
        /// Null until a connection log is created; once it is set, AppendStatus and
        /// AppendStatusDelimiter copy each line into it.
        /// </summary>
        public static ConnectionLog mConnLog = null;
        public static frmIpReg mIpRegForm = null;
        public static frmTransceivers mTransceiversForm = null;
        public static MacAddress mMacAddress = null;
        public static Calibrate mCalibrate = null;
        public static TrxLedToggle mTrxLedToggle = null;
        public static FwUpgrade mFwUpgrade = null;
        public static IrLinkTestOuthouse mIrLinkTestForm = null;
        public static Report mReport = null;

        // Min firmware versions for changing hostname
        public const int MinFwHostnameBSE3 = 29;
        /// <summary>
        /// These are compared with the four characters SetConnectedState reads from the software
        /// id; for example, a build of 161 or more enables hostname setting on a BSE32.
        /// </summary>
        public const int MinFwHostnameBSE32 = 161;

        // Min firmware versions for changing server address
        public const int MinFwServerAddrBSE32 = 1000;

        // The main window, taken once: after it has closed, MyProject.Forms.frmMain would build a
        // new one, so a status write that runs after the close is dropped.
        private static frmMain mMainWindow;
        private static frmMain MainWindow => mMainWindow ?? (mMainWindow = MyProject.Forms.frmMain);

        // True when a status write is to go on here: on the UI thread, while the main window is
        // open. A worker thread hands the write to the UI thread: Mono's X11 driver can hang on a
        // control written from another thread. Invoke waits, so the log keeps its order.
        private static bool WriteHere(Action write)
        {
            if (MainWindow.IsDisposed)
                return false;
            if (MainWindow.InvokeRequired)
            {
                // The delegate re-enters the calling method on the UI thread, where InvokeRequired
                // is false, so the write happens there. This thread's call then returns false and
                // does not write a second time.
                MainWindow.Invoke(write);
                return false;
            }
            return true;
        }

        // Append string to txtConnectionStatus
        public static void AppendStatus(string s, bool showOnStatusBar)
        {
            if (!WriteHere(() => AppendStatus(s, showOnStatusBar)))
                return;

            var now = DateTime.Now;
            // Uses the same format as GetTimeStamp: the culture's long time followed by
            // three-digit milliseconds, so 7 ms gives ".007".
            var timeStamp = now.ToLongTimeString() + "." + now.Millisecond.ToString("000");

            // Update BS tab
            MyProject.Forms.frmMain.txtConnectionStatus.AppendText(timeStamp + "\t" + s + "\r\n");

            // Log to connection file
            if (mConnLog != null)
                mConnLog.AddOutput(timeStamp + "\t" + s + "\r\n");

            //  Status has changed, update status bar
            if (showOnStatusBar)
            {
                // The status bar holds only the latest message passed with showOnStatusBar set to
                // true.
                MyProject.Forms.frmMain.StatusBar.Text = s;
            };

            // Processes pending window messages so the new text is painted even while the caller
            // keeps the UI thread busy.
            Application.DoEvents();
        }

        public static void AppendStatusDelimiter()
        {
            // Uses the same hand-off as AppendStatus, passing this method itself as the write.
            if (!WriteHere(AppendStatusDelimiter))
                return;
            MyProject.Forms.frmMain.txtConnectionStatus.AppendText("-----\r\n");
            if (mConnLog != null)
                mConnLog.AddOutput("-----\r\n");
            Application.DoEvents();
        }

        public static void SetProgressValue(int currentValue, int maximumValue = 100)
        {
            if (!WriteHere(() => SetProgressValue(currentValue, maximumValue)))
                return;

            // Maximum is set before Value so that a value up to the new maximum is accepted. Only
            // the upper bound is clamped, e.g. (150, 100) shows 100.
            MyProject.Forms.frmMain.ProgBar.Maximum = maximumValue;

            if (currentValue > maximumValue)
                currentValue = maximumValue;

            MyProject.Forms.frmMain.ProgBar.Value = currentValue;

            // Zero hides the bar, so SetProgressValue(0) also clears it from view.
            if (currentValue == 0)
            {
                MyProject.Forms.frmMain.ProgBar.Visible = false;
            }
            else
            {
                MyProject.Forms.frmMain.ProgBar.Visible = true;
            }
        }

        public static void DisableControls()
        {
            // Unlike the status writers, this makes no UI-thread hand-off and needs the three form
            // fields to be set. EnableControls sets the same controls back to enabled.
            MyProject.Forms.frmMain.gbBaseStation.Enabled = false;
            MyProject.Forms.frmMain.gbSelectTrx.Enabled = false;
            MyProject.Forms.frmMain.gbFalseAckTest.Enabled = false;
            mIrLinkTestForm.gbIrLinkTest.Enabled = false;

            MyProject.Forms.frmMain.btnCalibrate.Enabled = false;
            MyProject.Forms.frmMain.bntLEDtoggle.Enabled = false;

            mTransceiversForm.btnTrxRefreshTable.Enabled = false;
            MyProject.Forms.frmMain.btnBeaconRefreshTable.Enabled = false;

            // This disables the whole firmware upgrade form, not a single control on it.
            mFwUpgrade.Enabled = false;
        }

        public static void EnableControls()
        {
            MyProject.Forms.frmMain.gbBaseStation.Enabled = true;
            MyProject.Forms.frmMain.gbSelectTrx.Enabled = true;
            MyProject.Forms.frmMain.gbFalseAckTest.Enabled = true;
            mIrLinkTestForm.gbIrLinkTest.Enabled = true;

            MyProject.Forms.frmMain.btnCalibrate.Enabled = true;
            MyProject.Forms.frmMain.bntLEDtoggle.Enabled = true;

            mTransceiversForm.btnTrxRefreshTable.Enabled = true;
            MyProject.Forms.frmMain.btnBeaconRefreshTable.Enabled = true;

            mFwUpgrade.Enabled = true;
        }

        public static void SetConnectedState()
        {
            string FirmwareVersion = null;

            // Hide base stations list and enable connect button
            MyProject.Forms.frmMain.cbBsConnection.Visible = false;
            // While connected, the chosen connection text moves from the combo box to a text box;
            // SetDisconnectedState reverses this.
            MyProject.Forms.frmMain.txtBsConnection.Text = MyProject.Forms.frmMain.cbBsConnection.Text;
            MyProject.Forms.frmMain.txtBsConnection.Visible = true;
            MyProject.Forms.frmMain.txtBsName.BackColor = MyProject.Forms.frmMain.txtBsHwid.BackColor;
            MyProject.Forms.frmMain.btnBaseStationConnect.Enabled = true;
            MyProject.Forms.frmMain.btnBaseStationReboot.Enabled = true;

            MyProject.Forms.frmMain.btnBaseStationConnect.Text = "Disconnect";
            MyProject.Forms.frmMain.gbBaseStation.Enabled = true;

            // Enable other controls
            MyProject.Forms.frmMain.gbSelectTrx.Enabled = true;
            MyProject.Forms.frmMain.btnCalibrate.Enabled = true;
            MyProject.Forms.frmMain.bntLEDtoggle.Enabled = true;

            // Enable test buttons and resets button text
            MyProject.Forms.frmMain.gbFalseAckTest.Enabled = true;
            // The IR link test controls are on a separate form, reached through mIrLinkTestForm.
            mIrLinkTestForm.gbIrLinkTest.Enabled = true;
            mIrLinkTestForm.btnIrLinkTest.Text = "Start test";
            MyProject.Forms.frmMain.btnFalseAckTest.Text = "Start test";
            MyProject.Forms.frmMain.bntLEDtoggle.Text = "Toggle transceiver LED";
            MyProject.Forms.frmMain.btnCalibrate.Text = "Calibrate transceivers";

            // Enable refresh tables buttons
            mTransceiversForm.btnTrxRefreshTable.Enabled = true;
            MyProject.Forms.frmMain.btnBeaconRefreshTable.Enabled = true;

            // Enable "Actions" menu items and set proper tooltips
            MyProject.Forms.frmMain.ViewTestReportToolStripMenuItem.Enabled = true;
            MyProject.Forms.frmMain.GetStatisticsToolStripMenuItem.Enabled = true;
            MyProject.Forms.frmMain.BaseStationToolStripMenuItem.Enabled = true;

            // Both menu items start disabled, with a tooltip giving the required builds. The type
            // checks below re-enable an item and clear its tooltip only when its rule is met.
            MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.Enabled = false;
            MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.ToolTipText = "Only BSE3 with firmware version >= " + MinFwHostnameBSE3.ToString() + " and BSE32 with firmware version >= " + MinFwHostnameBSE32.ToString() + " can set hostname!";

            MyProject.Forms.frmMain.SetServerAddressToolStripMenuItem.Enabled = false;
            MyProject.Forms.frmMain.SetServerAddressToolStripMenuItem.ToolTipText = "Only BSE32 with firmware version >= " + MinFwServerAddrBSE32.ToString() + " can set server address!";

            // Get just the firmware build, no version number
            try
            {
                // Characters 12 to 15 of the software id are taken as the firmware build; on a
                // shorter string FirmwareVersion stays null, and the build checks below fail.
                FirmwareVersion = MyProject.Forms.frmMain.txtBsSwid.Text.Substring(12, 4);
            }
            catch (Exception)
            {
            }

            // mInfra must already be set, because its base station type is read throughout this
            // method. For example, characters "0030" give build 30, which enables hostname on a
            // BSE3 (minimum 29) but not on a BSE32 (minimum 161).
            if (mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3)
            {
                // A build that was not found or is not numeric leaves the hostname menu disabled.
                if (int.TryParse(FirmwareVersion, out int build) && build >= MinFwHostnameBSE3)
                {
                    MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.Enabled = true;
                    MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.ToolTipText = "";
                }
            }
            else if (mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32)
            {
                if (int.TryParse(FirmwareVersion, out int build32) && build32 >= MinFwHostnameBSE32)
                {
                    MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.Enabled = true;
                    MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.ToolTipText = "";
                }
            }
            else if (mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L | mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414 | mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.UTRX)
            {
                // These types allow hostname setting without a build check.
                MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.Enabled = true;
                MyProject.Forms.frmMain.SetHostnameToolStripMenuItem.ToolTipText = "";
            }

            // Server address is enabled for BSE32_KERNEL414 alone, and the build is not compared
            // here; MinFwServerAddrBSE32 appears only in the tooltip.
            if (mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414)
            {
                MyProject.Forms.frmMain.SetServerAddressToolStripMenuItem.Enabled = true;
                MyProject.Forms.frmMain.SetServerAddressToolStripMenuItem.ToolTipText = "";
            }

            if (mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.UTRX)
            {
                MyProject.Forms.frmMain.UTRXToolStripMenuItem.Enabled = true;
            }
            else
            {
                MyProject.Forms.frmMain.UTRXToolStripMenuItem.Enabled = false;
            }

            // These menu items are enabled for every base station type.
            MyProject.Forms.frmMain.TRXToolStripMenuItem.Enabled = true;
            MyProject.Forms.frmMain.PPM4ToolStripMenuItem.Enabled = true;
            MyProject.Forms.frmMain.PPM16ToolStripMenuItem.Enabled = true;
            MyProject.Forms.frmMain.MCMIToolStripMenuItem.Enabled = true;

            // When no TRX50 is connected, the TRX50 menu item, its tooltip and rbTRX50Params are
            // left unchanged here.
            if (mInfra.AnyTrx50Connected)
            {
                MyProject.Forms.frmMain.TRX50ToolStripMenuItem.Enabled = true;
                mTransceiversForm.rbTRX50Params.Visible = true;
                MyProject.Forms.frmMain.TRX50ToolStripMenuItem.ToolTipText = "";
            }

            // The high-speed item is hidden whatever the base station type.
            MyProject.Forms.frmMain.HighSpeedFELToolStripMenuItem.Visible = false;

            // Reset firmware upgrade form
            mFwUpgrade.Enabled = true;
            mFwUpgrade.Reset(mInfra.mBasestation.Type);
            if (mInfra != null)
            {
                if (mInfra.AnyTrx50Connected)
                {
                    mFwUpgrade.rbTRX50.Enabled = true;
                }
                else
                {
                    mFwUpgrade.rbTRX50.Enabled = false;
                }
            }
        }

        public static void SetDisconnectedState()
        {
            // Enable base stations list and connect button
            MyProject.Forms.frmMain.cbBsConnection.Visible = true;
            MyProject.Forms.frmMain.txtBsConnection.Visible = false;
            MyProject.Forms.frmMain.txtBsName.BackColor = MyProject.Forms.frmMain.cbBsConnection.BackColor;
            MyProject.Forms.frmMain.txtBsConnection.Text = "";
            MyProject.Forms.frmMain.txtBsHwid.Text = "";
            MyProject.Forms.frmMain.txtBsSwid.Text = "";
            MyProject.Forms.frmMain.txtBsHostname.Text = "";
            MyProject.Forms.frmMain.txtBsMacAddress.Text = "";
            MyProject.Forms.frmMain.txtBsType.Text = "";
            // Reboot is disabled, but Connect stays enabled with its text reset so that a new
            // connection can be started.
            MyProject.Forms.frmMain.btnBaseStationReboot.Enabled = false;
            MyProject.Forms.frmMain.btnBaseStationConnect.Enabled = true;
            MyProject.Forms.frmMain.gbBaseStation.Enabled = true;

            MyProject.Forms.frmMain.btnBaseStationConnect.Text = "Connect";

            // Disable other controls
            MyProject.Forms.frmMain.gbSelectTrx.Enabled = false;
            MyProject.Forms.frmMain.btnCalibrate.Enabled = false;
            MyProject.Forms.frmMain.btnCalibrate.Text = "Calibrate transceivers";
            MyProject.Forms.frmMain.bntLEDtoggle.Enabled = false;
            MyProject.Forms.frmMain.bntLEDtoggle.Text = "Toggle transceiver LED";
            {
                var mainForm = MyProject.Forms.frmMain;

                // Disable sub-sector selection checkboxes
                // Clears all 32 transceiver checkboxes and their five rows of subcell flags,
                // leaving no selection carried into the next connection.
                for (int i = 0; i <= 31; i++)
                {
                    mainForm.cbTrx[i].Enabled = false;
                    mainForm.cbTrx[i].Checked = false;
                    mainForm.lblTrx[i].Enabled = false;
                    mainForm.mSubcell[0, i] = false;
                    mainForm.mSubcell[1, i] = false;
                    mainForm.mSubcell[2, i] = false;
                    mainForm.mSubcell[3, i] = false;
                    mainForm.mSubcell[4, i] = false;
                }

                // Clears and disables the four transceiver group checkboxes along with their group
                // boxes.
                for (int i = 0; i <= 3; i++)
                {
                    mainForm.cbTrxGroup[i].Checked = false;
                    mainForm.cbTrxGroup[i].Enabled = false;
                    mainForm.gbTrxGroup[i].Enabled = false;
                }
            }

            // Disable test buttons and resets button text

            {
                var mainForm = MyProject.Forms.frmMain;
                mainForm.gbFalseAckTest.Enabled = false;
                mainForm.btnFalseAckTest.Text = "Start test";
                mIrLinkTestForm.gbIrLinkTest.Enabled = false;
                mIrLinkTestForm.btnIrLinkTest.Text = "Start test";
                // Both tables are emptied, so no rows from the previous base station remain.
                mTransceiversForm.dgvTrx.Rows.Clear();
                mTransceiversForm.btnTrxRefreshTable.Enabled = false;
                mainForm.dgvBeacon.Rows.Clear();
                mainForm.btnBeaconRefreshTable.Enabled = false;

                // Disable "Actions" menu items and set proper tooltips
                mainForm.ViewTestReportToolStripMenuItem.Enabled = false;
                mainForm.BaseStationToolStripMenuItem.Enabled = false;
                mainForm.TRXToolStripMenuItem.Enabled = false;
                mainForm.TRX50ToolStripMenuItem.Enabled = false;
                mainForm.TRX50ToolStripMenuItem.ToolTipText = "Only enabled when TRX50 is connected!";
                mTransceiversForm.rbTRX50Params.Visible = false;
            }

            // Disable firmware upgrade form
            mFwUpgrade.Enabled = false;
            // While disconnected, Reset is given the generic BS type in place of a connected type.
            mFwUpgrade.Reset(InfraStructureComponent.eBSTYPE.BS);

            // Uncheck PPM options
            {
                var mainForm = MyProject.Forms.frmMain;
                mainForm.PPM4ToolStripMenuItem.Enabled = false;
                mainForm.PPM4ToolStripMenuItem.Checked = false;
                mainForm.PPM16ToolStripMenuItem.Enabled = false;
                mainForm.PPM16ToolStripMenuItem.Checked = false;
                mainForm.MCMIToolStripMenuItem.Enabled = false;
                mainForm.MCMIToolStripMenuItem.Checked = false;
            }
        }

        public static ushort ToUShort(byte[] buf, int start)
        {
            // Reads big-endian, with buf[start] as the high byte, so {0x12, 0x34} gives 4660. It
            // needs two bytes from start.
            return Conversions.ToUShort((buf[start] << 8) + buf[start + 1]);
        }

        public static short ToShort(byte[] buf, int start)
        {
            ushort uvalue = ToUShort(buf, start);

            // Check for negative value and if so convert from two's-complement
            if ((uvalue & 0x8000) == 0x8000)
            {
                // For example, 0xFFFE complements to 0x0001, plus one gives 2, and the method
                // returns -2. For 0x8000 the steps give 0x8000 again, and the casts return -32768.
                uvalue = (ushort)~uvalue;
                unchecked
                {
                    uvalue = (ushort)(uvalue + 1);
                }
                // Return negative value
                return (short)-(short)uvalue;
            }
            else
            {
                return (short)uvalue;
            }
        }

        public static uint ToUInteger(byte[] buf, int start)
        {
            // Big-endian 4-byte read, e.g. {0x00, 0x01, 0x02, 0x03} gives 66051. A high byte of
            // 0x80 or above makes the int sum negative, and the cast keeps the bit pattern.
            return (uint)((buf[start] << 24) + (buf[start + 1] << 16) + (buf[start + 2] << 8) + buf[start + 3]);
        }

        public static int ToInteger(byte[] buf, int start)
        {
            uint uvalue = ToUInteger(buf, start);

            // Check for negative value and if so convert from two's-complement
            if ((uvalue & 0x80000000L) == 0x80000000L)
            {
                // Uses the same steps as ToShort on 32 bits: 0xFFFFFFFE becomes 1, then 2, and
                // returns -2. Negating a uint yields a long, so 0x80000000 returns int.MinValue.
                uvalue = ~uvalue;
                uvalue = uvalue + 1;
                // Return negative value
                return (int)-uvalue;
            }
            else
            {
                return (int)uvalue;
            }
        }

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public static bool FileInUse(string sFile)
        {
            // A missing file counts as not in use. Otherwise the file is opened for read and write
            // with all sharing denied, and any failure, including one unrelated to locking,
            // reports the file as in use.
            if (File.Exists(sFile))
            {
                try
                {
                    int hFile = FileSystem.FreeFile();
                    FileSystem.FileOpen(hFile, sFile, OpenMode.Binary, OpenAccess.ReadWrite, Microsoft.VisualBasic.OpenShare.LockReadWrite, -1);
                    // The file is closed at once, because opening it only serves as a probe.
                    FileSystem.FileClose(new int[] { hFile });
                }
                catch (Exception)
                {
                    return true;
                }
            }

            return false;
        }

        public static string GetTimeStamp()
        {
            var now = DateTime.Now;
            return now.ToLongTimeString() + "." + now.Millisecond.ToString("000");
        }
    }
}
