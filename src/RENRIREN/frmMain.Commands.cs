using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public void Reboot(int trxRebootTime = 0, eReboot whatToReboot = eReboot.BS)
        {
            var default_TrxParams = new InfraStructureCmdRsp.BSSetTrxPar();

            try
            {
                Common.DisableControls();

                InfraStructureComponent.eBSTYPE bType = Common.mInfra.mBasestation.Type;
                // Only BSE3 and BSE32L honour TRX or BEACON. Every other base station type always
                // gets a full BS reboot.
                if (bType != InfraStructureComponent.eBSTYPE.BSE3
                    && bType != InfraStructureComponent.eBSTYPE.BSE32L)
                {
                    whatToReboot = eReboot.BS;
                }

                Common.AppendStatusDelimiter();

                if (whatToReboot != eReboot.BEACON)
                {
                    default_TrxParams.TrxAddress = 255;
                    default_TrxParams.TrxParamId = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_CMD;
                    default_TrxParams.ParamData = new byte[] { 0x07, 0xbe, 0xef };

                    // A failed send is swallowed so that the follow-up send and the later steps
                    // still run.
                    try
                    {
                        Common.AppendStatus("Resetting transceivers...", true);
                        byte rspCnt = 0;
                        Common.mInfra.mBasestation.Commands.SendCommand(default_TrxParams, ref rspCnt);
                    }
                    catch (Exception ex)
                    {
                    }

                    // The same frame object is reused, so this single-byte ParamData is also what
                    // the TRX branch below sends; moving or changing this line changes that later
                    // command too.
                    default_TrxParams.ParamData = new byte[] { 0x07 };

                    try
                    {
                        System.Threading.Thread.Sleep(100);
                        byte rspCnt = 0;
                        Common.mInfra.mBasestation.Commands.SendCommand(default_TrxParams, ref rspCnt);
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // This runs for every target, including BEACON. The default of 0 returns at once,
                // and btnRebootTrx passes 1000 ms.
                System.Threading.Thread.Sleep(trxRebootTime);

                // BEACON sends nothing here. It only gets the disconnect and reconnect below.
                if (whatToReboot == eReboot.TRX)
                {
                    try
                    {
                        Common.AppendStatus("Trigger TRX enumeration in BSE3...", true);
                        byte rspCnt = 0;
                        Common.mInfra.mBasestation.Commands.SendCommand(default_TrxParams, ref rspCnt);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else if (whatToReboot == eReboot.BS)
                {
                    try
                    {
                        Common.AppendStatus("Resetting base station...", true);
                        Common.mInfra.mBasestation.Parameters.TrxdReset = 0;
                    }
                    catch (Exception ex)
                    {
                    }
                }

                Disconnect();
                Common.DisableControls();

                if (whatToReboot == eReboot.BS)
                {
                    // BS delay
                    Common.AppendStatus("Base station restarting...", true);
                    Common.SetProgressValue(0, 100);

                    // Wait length is in seconds and depends on the type: BSE32 and BSE32_KERNEL414
                    // wait 50, BSE3 and BSE32L wait 30, and any other type waits 10. NTRX waits 0,
                    // so the loop below never runs.
                    int delay;
                    if ((bType == InfraStructureComponent.eBSTYPE.BSE32) | (bType == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414))
                        delay = 50;
                    else if (bType == InfraStructureComponent.eBSTYPE.NTRX)
                        delay = 0;
                    else if ((bType == InfraStructureComponent.eBSTYPE.BSE3) | (bType == InfraStructureComponent.eBSTYPE.BSE32L))
                        delay = 30;
                    else
                        delay = 10;

                    DateTime startTime = DateTime.Now;
                    DateTime checkTime = DateTime.Now;
                    TimeSpan difference = checkTime.Subtract(startTime);
                    // Elapsed wall-clock time is measured rather than counting sleeps, so time
                    // spent in DoEvents counts too. For example, with a 30 s delay, 14.6 s elapsed
                    // shows progress 15 of 30.
                    while (difference.TotalMilliseconds < (delay * 1000))
                    {
                        Common.SetProgressValue((int)Math.Round(difference.TotalSeconds), delay);

                        System.Threading.Thread.Sleep(100);
                        // Returning here skips the reconnect, but the finally block still
                        // re-enables gbBaseStation.
                        if (exitReq) return;

                        // Other UI events, including clicks, are processed during the wait. That
                        // is also how exitReq can change inside this loop.
                        global::System.Windows.Forms.Application.DoEvents();

                        checkTime = DateTime.Now;  // Update the time
                        difference = checkTime.Subtract(startTime);
                    }
                    Console.WriteLine("Delayed for " + difference.TotalMilliseconds + " ms");
                    Common.SetProgressValue(0, 100);

                }

                Common.AppendStatusDelimiter();

                Connect(false);
            }
            catch (Exception ex)
            {
                // Only exceptions from outside the inner try blocks reach here. In that case the
                // connection is not re-established.
                Disconnect();
                Common.AppendStatus("Reboot exception: " + ex.Message, true);
            }
            finally
            {
                // This runs on every path, including the early return during the wait.
                this.gbBaseStation.Enabled = true;

            }
        }

        private void SetTxMask()
        {
            // All 128 bits start true, and only the first 32 map to checkboxes. A checked TRX
            // clears its bit, so false means selected and bits 32 to 127 always stay true.
            var mask = new global::System.Collections.BitArray(128, true);
            int selectedCount = 0;
            int i = 0;
            do
            {
                if (cbTrx[i].Checked)
                {
                    mask[i] = false;
                    selectedCount += 1;
                }
                i += 1;
            }
            while (i <= 31);
            if (selectedCount <= 0)
                throw new Exception("Exception: No TRX selected.");
            // This matches the 12-box limit that TrxCheckedChangedHandler enforces while boxes are
            // being ticked.
            if (selectedCount <= 12) // Pertaining to BS in case when TRX in Nibble/Byte order.
            {
                Common.mInfra.SetTxMask(mask);
            }
            else
                throw new Exception("Exception: Max. 12 TRX can be selected.");
        }

        public bool CheckConnection()
        {
            // With no infrastructure object, the UI is set to disconnected without a status
            // message. Only an existing but dropped connection is logged.
            if (Common.mInfra == null)
            {
                Common.SetDisconnectedState();
                return false;
            }
            if (Common.mInfra.Connected)
                return true;
            Common.AppendStatusDelimiter();
            Common.AppendStatus("Lost connection with base station...", true);
            Common.SetDisconnectedState();
            return false;
        }

        private void RefreshBeaconParameters()
        {
            try
            {
                Common.DisableControls();
                // The first call performs a scan instead of a refresh. Only later calls read
                // parameters, and only for indices flagged in ConnectedBeacon.
                if (Common.mInfra.ScannedForBeacons == false)
                {
                    Common.mInfra.ScanForBeacons();
                }
                else
                {
                    Common.AppendStatusDelimiter();
                    Common.AppendStatus("Refreshing beacon parameters...", true);
                    for (int index = 0; index <= Common.mInfra.ConnectedBeacon.Length - 1; index = index + 1)
                    {
                        if (Common.mInfra.ConnectedBeacon[index])
                        {
                            Common.mInfra.ReadBeaconParams(0, index, null, 0, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.AppendStatus("Exception: " + ex.Message, true);
                Common.AppendStatus("Refreshing beacon parameters failed...", false);
            }
            finally
            {
                Common.EnableControls();
                Common.AppendStatus("Refreshing beacon parameters completed...", true);
            }
        }

        private void btnBeaconRefreshTable_Click(object sender, EventArgs e)
        {
            RefreshBeaconParameters();
        }

        private void GetStatisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
                return;

            if (RENRIREN.My.MyProject.Forms.frmTrxGetStats.ShowDialog(this) == DialogResult.OK)
                Common.mReport.ViewTestReport();
        }


        private void TRXLocalCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmLocalTrxCmd.ShowDialog(this);
        }

        private void TRX50DumpEEPROMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmTRX50dumpEeprom.ShowDialog(this);
        }

        private void BSCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmBsCmd.ShowDialog(this);
        }

        private void IRLTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sender must be a ToolStripMenuItem or this cast throws. All five options are
            // cleared and then the sender is checked, so exactly one stays checked.
            var selectedItem = (ToolStripMenuItem)sender;
            IRLTDefaultToolStripMenuItem.Checked = false;
            IRLTE5ToolStripMenuItem.Checked = false;
            PingMCUInsteadOfASICToolStripMenuItem.Checked = false;
            PingASICforDMESLToolStripMenuItem.Checked = false;
            PingSegmentToolStripMenuItem.Checked = false;
            selectedItem.Checked = true;
            // The E5 mode forces ack strength on and hides the box, so the user cannot turn it
            // off.
            if (IRLTE5ToolStripMenuItem.Checked == true)
            {
                Common.mIrLinkTestForm.AddIRLTUbarcodes();
                Common.mIrLinkTestForm.btnEditTestLabels.Visible = true;
                Common.mIrLinkTestForm.lvTestLabels.Visible = true;
                Common.mIrLinkTestForm.cbIrltAckStrenght.Checked = true;
                Common.mIrLinkTestForm.cbIrltAckStrenght.Visible = false;
            }
            else
            {
                Common.mIrLinkTestForm.btnEditTestLabels.Visible = false;
                Common.mIrLinkTestForm.lvTestLabels.Visible = false;
                Common.mIrLinkTestForm.cbIrltAckStrenght.Visible = true;
                Common.mIrLinkTestForm.btnIrLinkTest.Enabled = true;
            }
        }

        private void EnableC3ModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C3Mode(true);
        }

        private void DisableC3ModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C3Mode(false);
        }

        private void C3Mode(bool enable)
        {
            var packet = new CommPackets.BSRequestFrame();
            var localCmdPkt = new CommPackets.TRXRequestFrame();

            try
            {
                packet.Command = (byte)CommPackets.COMMANDS.LOCAL_COMMAND;

                // Local (TRX) command
                localCmdPkt.Command = (byte)CommPackets.LOCAL_COMMANDS.TX_CMD;   // TX command
                localCmdPkt.Broadcast = true;
                localCmdPkt.AddDataByte(89);   // Cobra EnableC3Mode 

                if (enable)
                    localCmdPkt.AddDataByte(1);
                else
                    localCmdPkt.AddDataByte(0);

                // This must run before the copy loop below, because only bytes already in
                // localCmdPkt at that point are copied into the BS frame.
                localCmdPkt.AddChecksum();

                // Encapsulate TRX command in BS command...
                packet.AddDataByte(255); packet.AddDataByte(localCmdPkt.Command);

                // The BS frame carries 255, then the local command byte, then every byte of the
                // local frame.
                for (int i = 0; i <= (localCmdPkt.Length - 1); i++)
                    packet.AddDataByte(localCmdPkt[i]);

                byte rspCnt = 0;
                Common.mInfra.mBasestation.Commands.SendCommand(packet, ref rspCnt);

                // The TRX view is refreshed only after a successful send. On an exception the user
                // gets a message box and nothing is refreshed.
                Common.mTransceiversForm.RefreshTrxParameters();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
                return;
            }
        }

        private void EnableOldDmModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldDmMode(true);
        }

        private void DisableOldDmModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldDmMode(false);
        }

        /// <summary>
        /// This builds the same frame layout as C3Mode. It differs only in the first data byte.
        /// </summary>
        private void OldDmMode(bool enable)
        {
            var packet = new CommPackets.BSRequestFrame();
            var localCmdPkt = new CommPackets.TRXRequestFrame();

            try
            {
                packet.Command = (byte)CommPackets.COMMANDS.LOCAL_COMMAND;

                // Local (TRX) command
                localCmdPkt.Command = (byte)CommPackets.LOCAL_COMMANDS.TX_CMD;   // TX command
                localCmdPkt.Broadcast = true;
                localCmdPkt.AddDataByte(92);   // Cobra OldDmMode 

                if (enable)
                    localCmdPkt.AddDataByte(1);
                else
                    localCmdPkt.AddDataByte(0);

                localCmdPkt.AddChecksum();

                // Encapsulate TRX command in BS command...
                packet.AddDataByte(255); packet.AddDataByte(localCmdPkt.Command);

                for (int i = 0; i <= (localCmdPkt.Length - 1); i++)
                    packet.AddDataByte(localCmdPkt[i]);

                byte rspCnt = 0;
                Common.mInfra.mBasestation.Commands.SendCommand(packet, ref rspCnt);

                Common.mTransceiversForm.RefreshTrxParameters();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
                return;
            }
        }

        private void PPM4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // At most one of PPM4, PPM16 and MCMI stays checked. The clicked item's own state is
            // left to the menu item.
            PPM16ToolStripMenuItem.Checked = false;
            MCMIToolStripMenuItem.Checked = false;
        }

        private void PPM16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PPM4ToolStripMenuItem.Checked = false;
            MCMIToolStripMenuItem.Checked = false;
        }

        private void MCMIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PPM4ToolStripMenuItem.Checked = false;
            PPM16ToolStripMenuItem.Checked = false;
        }

        private void ViewTestReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.mReport.ViewTestReport();
        }

        private void SetReportsRootDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result;

            string root = My.MySettingsProperty.Settings.ReportRootDir;
            // An empty setting falls back to a Reports folder beside the executable, created if
            // missing. A configured folder that no longer exists only triggers a warning, and the
            // dialog still opens on it.
            if (root == "")
            {
                root = My.MyProject.Application.Info.DirectoryPath + @"\Reports\";
                if (!My.MyProject.Computer.FileSystem.DirectoryExists(root))
                {
                    My.MyProject.Computer.FileSystem.CreateDirectory(root);
                }
            }
            else if (!My.MyProject.Computer.FileSystem.DirectoryExists(root))
            {
                MessageBox.Show("Report directory does not exist: " + root, "RENRIREN", MessageBoxButtons.OK);
            }

            ReportsRootDialog.SelectedPath = root;

            result = ReportsRootDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                My.MySettingsProperty.Settings.ReportRootDir = ReportsRootDialog.SelectedPath + @"\";  // Force \ at root dir
                My.MySettingsProperty.Settings.Save();
            }
        }

        private void ComboBoxSubcell_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            do
            {
                // The four cbTrxGroup boxes are always cleared on a subcell change. They are not
                // restored from mSubcell.
                cbTrxGroup[i].Checked = false;
                i += 1;
            }
            while (i <= 3);
            // Cleared first, so that restoring this subcell never counts the last one's boxes.
            foreach (CheckBox cb in cbTrx)
                cb.Checked = false;
            i = 0;
            do
            {
                // Each mSubcell row holds 32 flags, one per cbTrx box, indexed by subcell position
                // in ComboBoxSubcell.
                cbTrx[i].Checked = mSubcell[ComboBoxSubcell.SelectedIndex, i];
                i += 1;
            }
            while (i <= 31);
        }

        /// <summary>
        /// Saves the boxes into the row of the subcell that is still selected, before the user
        /// picks another. The restore in SelectedIndexChanged relies on this running first.
        /// </summary>
        private void ComboBoxSubcell_DropDown(object sender, EventArgs e)
        {
            int index = 0;
            do
            {
                mSubcell[ComboBoxSubcell.SelectedIndex, index] = cbTrx[index].Checked;
                index += 1;
            }
            while (index <= 31);
        }

        private void TrxCheckedChangedHandler(object sender, EventArgs e)
        {
            int checkedCount = 0;
            int i = 0;
            do
            {
                if (cbTrx[i].Checked)
                {
                    checkedCount = checkedCount + 1;
                }
                i = i + 1;
            }
            while (i <= 31);
            // Only the box that pushed the count over 12 is unchecked, and the rest stay as they
            // are.
            if (checkedCount > 12)
            {
                NewLateBinding.LateSet(sender, null, "Checked", new object[] { false }, null, null);
                // The port is the control name with its first five characters removed, so a box
                // named cbTrx12 reports 12. A name shorter than five characters throws here.
                string port = NewLateBinding.LateGet(sender, null, "Name", new object[0], null, null, null).ToString().Substring(5, NewLateBinding.LateGet(sender, null, "Name", new object[0], null, null, null).ToString().Length - 5);
                Interaction.MsgBox("Max. 12 transceivers per subcell is allowed!\r\nTRX on port " + port + " is not added to subcell.", MsgBoxStyle.Information);
            }
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmAboutBox.ShowDialog(this);
        }

        private void UserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(My.MyProject.Application.Info.DirectoryPath + cUseManualPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Open user manual exception: " + ex.Message, "RENRIREN", MessageBoxButtons.OK);
            }
        }

        private void SetHostnameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmSetHostname.ShowDialog(this);
        }

        private void SetServerAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmSetServerAddress.ShowDialog(this);
        }

        private void HighSpeedFELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] param;
            bool setChecked;
            if (HighSpeedFELToolStripMenuItem.Checked)
            {
                param = new byte[] { 0 };
                setChecked = false;
            }
            else
            {
                param = new byte[] { 1 };
                setChecked = true;
            }

            // SetParameter is not wrapped in a try block here, so an exception from it propagates
            // out of this handler.
            var rsp = Common.mInfra.mBasestation.Commands.SetParameter(InfraStructureCmdRsp.BS_PARAMIDENUM.TD_PARHIGHSPEEDFEL, param);

            // The menu tick changes only when the base station reports exception 0. Otherwise it
            // keeps its previous state.
            if (rsp.Exception == 0x00)
            {
                HighSpeedFELToolStripMenuItem.Checked = setChecked;
            }
        }

        private void EnableBeaconSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool setChecked = !EnableBeaconSupportToolStripMenuItem.Checked;

            // The menu state and the setting change together and are saved immediately.
            EnableBeaconSupportToolStripMenuItem.Checked = setChecked;
            My.MySettingsProperty.Settings.BeaconSupport = setChecked;

            if (setChecked)
            {
                // Insert at 0 keeps the beacon tab first, which GetSelectedTabIndex depends on.
                tabTrxAndConn.TabPages.Insert(0, mBeaconTab);
            }
            else
            {
                tabTrxAndConn.TabPages.Remove(mBeaconTab);
            }

            My.MySettingsProperty.Settings.Save();
        }

        private void btnRebootTrx_Click(object sender, EventArgs e)
        {
            // Reboot catches its own exceptions, so READY is restored once it returns.
            Common.mStatus = Common.App_Status.BUSY;
            Reboot(1000, eReboot.TRX);
            Common.mStatus = Common.App_Status.READY;
        }

        /// <summary>
        /// Returns selected index as if beacon support were enabled
        /// </summary>
        /// <returns></returns>
        private int GetSelectedTabIndex()
        {
            // The beacon tab is always inserted at index 0, so without beacon support every
            // visible tab sits one position lower. For example, SelectedIndex 1 maps to 2, and no
            // selection (-1) maps to 0.
            int index;
            if (My.MySettingsProperty.Settings.BeaconSupport == false)
            {
                index = tabTrxAndConn.SelectedIndex + 1;
            }
            else
            {
                index = tabTrxAndConn.SelectedIndex;
            }
            return index;
        }

        private void APSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmApSettings.ShowDialog(this);
        }

        private void IPSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RENRIREN.My.MyProject.Forms.frmIpSettings.ShowDialog(this);
        }

    }
}
