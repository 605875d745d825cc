/*
 * Runs firmware upgrades of a connected base station, its transceivers or its beacons from a
 * chosen file, driving a BackgroundWorker from the WinForms UI. The user picks a target radio
 * button, then a file (a ZIP archive for BSE32 base stations, Intel HEX otherwise), then presses
 * start. The start handler loads the image on the UI thread into mFw or into the kernel and
 * ramdisk streams, then starts the worker. The worker chooses a transfer path by mTarget: BSE32
 * image, packet and switch-environment commands; beacon erase and memory writes; or packetised
 * memory writes for the other targets. Errors and user cancels meet in mException and mCancelled,
 * which StopFwUpgrade and the worker steps share. ProgressChanged logs each reported message to
 * the list view, and RunWorkerCompleted passes the outcome to FwUpgradeCompleted, which logs it,
 * reboots on success and re-enables the application's controls.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RENRIREN
{
    public partial class FwUpgrade : Form
    {
        /// <summary>
        /// Values are sent as the command byte of BSE32 request frames: TD_IMAGE announces an
        /// image, TD_PACKET carries one slice of it, and TD_SWITCHENV follows a finished download.
        /// </summary>
        private enum eBSE32Cmd
        {
            TD_IMAGE = 32,
            TD_PACKET = 33,
            TD_SWITCHENV = 34
        }

        /// <summary>
        /// Sent as the first data byte of the TD_IMAGE frame. KERNEL and RAMDISK are downloaded as
        /// two separate images; KERNEL_AND_RAMDISK is one combined image read from mKernel.
        /// </summary>
        private enum eBSE32ImageType
        {
            KERNEL = 0,
            RAMDISK = 1,
            NONE = 2,
            KERNEL_AND_RAMDISK = 4
        }

        /// <summary>
        /// Chosen in StartFwUpgrade from the radio buttons and the base station type. The
        /// Description text is what GetFw and GetBeaconFw show in their "Downloading firmware to
        /// ..." lines, so both BSE32 members read as "BSE32".
        /// </summary>
        private enum eTarget
        {
            [System.ComponentModel.Description("TRX50")]
            TRX50 = 0,
            [System.ComponentModel.Description("BSE3")]
            BSE3 = 1,
            [System.ComponentModel.Description("BSE32")]
            BSE32 = 2,
            [System.ComponentModel.Description("BSE32")]
            BSE32_KERNEL414 = 3,
            [System.ComponentModel.Description("BSE32L")]
            BSE32L = 4,
            [System.ComponentModel.Description("µTRX")]
            UTRX = 5,
            [System.ComponentModel.Description("Beacon")]
            BEACON = 6
        }

        /// <summary>
        /// Path picked in the open dialog. It is cleared whenever the target changes or Reset runs,
        /// so every start follows a fresh selection.
        /// </summary>
        private string mFwFile;
        /// <summary>
        /// Packet size for BSE3, BSE32L and µTRX. UpgradeHex writes mPacketSize + 1 bytes per
        /// command, so these targets get 128-byte writes.
        /// </summary>
        private const byte cBSE3packetSize = 127;
        /// <summary>
        /// BSE32 TD_PACKET payload size. UpgradeE32 sends exactly this many bytes in every packet
        /// except the last.
        /// </summary>
        private const ushort cBSE32packetSize = 8192;
        private const int cBSE32WaitForFlashTimeout = 180000;
        /// <summary>
        /// TRX50 and beacon slices are likewise sent as 32-byte writes, because of the +1 in
        /// UpgradeHex and UpgradeBeacon.
        /// </summary>
        private const byte cTRX50packetSize = 31;
        private const byte cBeaconpacketSize = 31;
        /// <summary>
        /// Byte offset in mFw where beacon flashing begins; bytes before it are never written. The
        /// literal 1024 passed to FillMem equals this offset divided by four, matching the
        /// divide-by-four addressing in UpgradeBeacon.
        /// </summary>
        private const int cBeaconStartAddress = 4096;
        /// <summary>
        /// Used only to size the sleep after the beacon erase: one erase time per page above the
        /// start address.
        /// </summary>
        private const int cBeaconPageSize = 2048;
        private const int cBeaconPageEraseTime = 20;
        /// <summary>
        /// Snapshot of Common.mInfra.mBasestation taken when an upgrade starts. The worker uses it
        /// for the queue timeout and most commands, while the BSE32 sends go through
        /// Common.mInfra.mBasestation directly.
        /// </summary>
        private InfraStructureComponent.BaseStation mBasestation;
        private eTarget mTarget;
        /// <summary>
        /// Flat image for every target except BSE32. It is filled on the UI thread before the
        /// worker starts and is only read after that.
        /// </summary>
        private byte[] mFw;
        /// <summary>
        /// Holds the kernel image, or the combined kernel/ramdisk image when the ZIP carries a
        /// single M501 entry.
        /// </summary>
        private System.IO.MemoryStream mKernel;
        private System.IO.MemoryStream mRamdisk;
        /// <summary>
        /// Set in StartFwUpgrade from the constants above, according to mTarget.
        /// </summary>
        private int mPacketSize;
        /// <summary>
        /// Set by StopFwUpgrade, either from the UI thread on a user cancel or from the worker on
        /// an error. Each worker step checks it, and RunWorkerCompleted reports CANCELLED when it
        /// is set and no exception was stored.
        /// </summary>
        private bool mCancelled;
        /// <summary>
        /// Last error caught on the worker. RunWorkerCompleted checks it before mCancelled, so a
        /// failed step is reported as an exception even though the failure also cancels.
        /// </summary>
        private System.Exception mException;
        
        public FwUpgrade()
        {
            InitializeComponent();
            // The beacon target stays hidden; Reset enables this button but never makes it
            // visible.
            rbBeacon.Visible = false;
        }

        /// <summary>
        /// Null until a file is picked, and null again after Reset or any change of target.
        /// </summary>
        public string FwFile
        {
            get
            {
                return mFwFile;
            }
        }

        /// <summary>
        /// Returns the panel to its idle state for the connected base-station type: nothing
        /// selected, both action buttons disabled, and the start button captioned for starting.
        /// Clearing a checked button raises rb_CheckedChanged, which then finds nothing checked and
        /// keeps the select button disabled.
        /// </summary>
        public void Reset(InfraStructureComponent.eBSTYPE type)
        {
            rbBS.Enabled = true;
            rbTRX50.Enabled = true;
            rbBeacon.Enabled = true;
            rbBS.Checked = false;
            rbTRX50.Checked = false;
            rbBeacon.Checked = false;
            btnSelectFw.Enabled = false;
            btnStartFwUpgrade.Enabled = false;
            // btnStartFwUpgrade_Click compares against this exact caption to decide between
            // starting and cancelling.
            btnStartFwUpgrade.Text = "Start firmware upgrade";
            mFwFile = null;
            switch (type)
            {
                case InfraStructureComponent.eBSTYPE.BSE32:
                    rbBS.Text = "BSE32";
                    break;
                case InfraStructureComponent.eBSTYPE.BSE3:
                    rbBS.Text = "BSE3";
                    break;
                case InfraStructureComponent.eBSTYPE.BSE32_KERNEL414:
                    rbBS.Text = "BSE32";
                    break;
                case InfraStructureComponent.eBSTYPE.BSE32L:
                    rbBS.Text = "BSE32L";
                    break;
                // µTRX leaves only the base-station target available.
                case InfraStructureComponent.eBSTYPE.UTRX:
                    rbBS.Text = "µTRX";
                    rbTRX50.Enabled = false;
                    rbBeacon.Enabled = false;
                    break;
                // Unlisted types disable the base-station target. This case goes through the form
                // instance held in Common.mFwUpgrade.
                default:
                    Common.mFwUpgrade.rbBS.Text = "BS";
                    Common.mFwUpgrade.rbBS.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Shared by all three radio buttons, so it runs for the button being unchecked as well as
        /// the one being checked. Any change discards the chosen file and disables start. The
        /// dialog filter is then set per target: a ZIP archive for BSE32 and BSE32_KERNEL414 base
        /// stations, an Intel HEX file otherwise.
        /// </summary>
        private void rb_CheckedChanged(object sender, System.EventArgs e)
        {
            btnSelectFw.Enabled = true;
            btnStartFwUpgrade.Enabled = false;
            mFwFile = null;
            if (rbBS.Checked)
            {
                if (Common.mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32 | Common.mInfra.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414)
                {
                    OpenFwFileDialog.DefaultExt = "*.zip";
                    OpenFwFileDialog.FileName = "*.zip";
                    OpenFwFileDialog.Filter = "BSE32 firmware files|*.zip";
                }
                else
                {
                    OpenFwFileDialog.DefaultExt = "*.hex";
                    OpenFwFileDialog.FileName = "*.hex";
                    OpenFwFileDialog.Filter = "INTEL HEX files|*.hex";
                }
            }
            else if (rbTRX50.Checked | rbBeacon.Checked)
            {
                OpenFwFileDialog.DefaultExt = "*.hex";
                OpenFwFileDialog.FileName = "*.hex";
                OpenFwFileDialog.Filter = "INTEL HEX files|*.hex";
            }
            else
            {
                // Reached when the event fires for a button being cleared while no other button is
                // checked, as during Reset.
                btnSelectFw.Enabled = false;
            }
        }

        /// <summary>
        /// Lets the user pick the image file and enables start on success. The dialog remembers the
        /// last folder by storing the chosen file's full path in InitialDirectory; the next click
        /// trims that back with GetDirectoryName, so a path ending in \bs.hex becomes its folder.
        /// Any failure is rethrown with a "Select firmware: " prefix.
        /// </summary>
        private void btnSelectFw_Click(object sender, System.EventArgs e)
        {
            System.DateTime dt = System.DateTime.Now;
            try
            {
                // Captured before the dialog opens, so the logged time is when the button was
                // clicked, not when the file was chosen.
                string timestamp = dt.ToLongTimeString() + "." + dt.Millisecond.ToString("000");

                // An empty InitialDirectory marks first use, which opens the dialog in My
                // Documents.
                if (OpenFwFileDialog.InitialDirectory == "")
                {
                    OpenFwFileDialog.InitialDirectory = RENRIREN.My.MyProject.Computer.FileSystem.SpecialDirectories.MyDocuments;
                }
                else
                {
                    OpenFwFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(OpenFwFileDialog.InitialDirectory);
                }

                if (OpenFwFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    mFwFile = OpenFwFileDialog.FileName;
                    btnStartFwUpgrade.Enabled = true;
                    string statusText = "Selected file: " + mFwFile;
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(timestamp);
                    item.SubItems.Add(statusText);
                    // Clearing the list starts a fresh log for each selected file; the upgrade
                    // messages are appended below this line.
                    lvFwUpgrade.Items.Clear();
                    lvFwUpgrade.Items.Add(item);

                    OpenFwFileDialog.InitialDirectory = OpenFwFileDialog.FileName;
                }
                else
                {
                    // Cancelling the dialog leaves mFwFile as it was but still blocks starting.
                    btnStartFwUpgrade.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Select firmware: " + ex.Message);
            }
        }

        /// <summary>
        /// The same button starts and cancels, chosen by its current caption. Nothing happens
        /// unless frmMain.CheckConnection returns true, so cancelling also needs a live connection.
        /// </summary>
        private void btnStartFwUpgrade_Click(object sender, System.EventArgs e)
        {

            if (RENRIREN.My.MyProject.Forms.frmMain.CheckConnection())
            {
                if (btnStartFwUpgrade.Text == "Start firmware upgrade")
                {
                    btnStartFwUpgrade.Text = "Cancel firmware upgrade";
                    btnSelectFw.Enabled = false;
                    // Locking the target group stops rb_CheckedChanged from clearing mFwFile or
                    // the dialog settings while the worker runs.
                    gbSelectTarget.Enabled = false;

                    // Set back to READY at the end of FwUpgradeCompleted.
                    Common.mStatus = Common.App_Status.BUSY;
                    StartFwUpgrade();
                }
                else
                {
                    // The caption changes at once, but the buttons are re-enabled only when the
                    // worker completes and RunWorkerCompleted runs.
                    btnStartFwUpgrade.Text = "Start firmware upgrade";
                    Common.AppendStatus("Cancelling firmware upgrade...", true);
                    StopFwUpgrade();
                }
            }
        }

        /// <summary>
        /// Prepares and launches one upgrade on the UI thread. It resets the shared flags, maps the
        /// radio buttons and base-station type to mTarget, picks the packet size, loads the image
        /// and then starts a fresh BackgroundWorker. Because the file is loaded here, a bad file
        /// fails before any command is sent and goes straight to FwUpgradeCompleted as an
        /// exception.
        /// </summary>
        private void StartFwUpgrade()
        {
            try
            {
                mBasestation = Common.mInfra.mBasestation;
                mCancelled = false;
                mException = null;
                Common.SetProgressValue(0, 100);
                Common.AppendStatusDelimiter();
                Common.AppendStatus("Firmware upgrade started...", true);
                Common.DisableControls();
                // This form is enabled again after DisableControls, so the start button, now
                // captioned for cancelling, can be clicked while the worker runs.
                this.Enabled = true;
                if (rbBS.Checked)
                {
                    if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3)
                    {
                        mTarget = eTarget.BSE3;
                    }
                    else if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32)
                    {
                        mTarget = eTarget.BSE32;
                    }
                    else if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414)
                    {
                        mTarget = eTarget.BSE32_KERNEL414;
                    }
                    else if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L)
                    {
                        mTarget = eTarget.BSE32L;
                    }
                    else if (mBasestation.Type == InfraStructureComponent.eBSTYPE.UTRX)
                    {
                        mTarget = eTarget.UTRX;
                    }
                }
                else if (rbTRX50.Checked)
                {
                    mTarget = eTarget.TRX50;
                }
                else
                {
                    mTarget = eTarget.BEACON;
                }

                if (mTarget == eTarget.BSE3)
                {
                    mPacketSize = cBSE3packetSize;
                    GetFw(mTarget);
                }
                else if (mTarget == eTarget.BSE32L)
                {
                    mPacketSize = cBSE3packetSize;
                    GetFw(mTarget);
                }
                else if (mTarget == eTarget.UTRX)
                {
                    mPacketSize = cBSE3packetSize;
                    GetFw(mTarget);
                }
                else if (mTarget == eTarget.BSE32 | mTarget == eTarget.BSE32_KERNEL414)
                {
                    mPacketSize = cBSE32packetSize;
                    GetKernelAndRamdisk();
                }
                else if (mTarget == eTarget.TRX50)
                {
                    mPacketSize = cTRX50packetSize;
                    GetFw(mTarget);
                }
                else
                {
                    mPacketSize = cBeaconpacketSize;
                    GetBeaconFw(mTarget);
                }

                // A new worker is created for each upgrade. Assigning the property unhooks the
                // handlers from the previous worker and hooks DoWork, ProgressChanged and
                // RunWorkerCompleted to this one. Because it is started on the UI thread, its
                // progress and completion events run there.
                mWorker = new System.ComponentModel.BackgroundWorker();
                mWorker.WorkerReportsProgress = true;
                mWorker.WorkerSupportsCancellation = true;
                mWorker.RunWorkerAsync();
            }
            catch (System.Exception ex)
            {
                FwUpgradeCompleted(Common.Test_Status.EXCEPTION, ex.Message);
                Common.AppendStatus("FW upgrade failed...", true);
            }
        }

        /// <summary>
        /// Called both from the UI thread and from worker code after an error. Setting mCancelled
        /// first makes the remaining worker steps skip their work. CancelAsync sets
        /// CancellationPending, which the send loops poll on each packet. If no worker exists yet,
        /// the resulting exception is only logged.
        /// </summary>
        private void StopFwUpgrade()
        {
            try
            {
                mCancelled = true;
                mWorker.CancelAsync();
            }
            catch (System.Exception ex)
            {
                Common.AppendStatus("FW upgrade exception: " + ex.Message, true);
            }
        }

        /// <summary>
        /// Flattens an Intel HEX file into mFw. ReadHexFile returns rows, each an ArrayList whose
        /// first element is skipped and whose remaining elements are data. All rows are
        /// concatenated in order into one array.
        /// </summary>
        private void GetFw(eTarget target)
        {
            int count = 0;
            int i = 0;
            ArrayList mList = InfraStructureUtility.Utility.ReadHexFile(mFwFile, ref i);
            foreach (ArrayList row in mList)
            {
                count += (row.Count - 1);
            }
            // The array length is the summed count. Example: two rows of 17 elements give 32
            // bytes. An empty list gives an empty array.
            mFw = new byte[count];
            int index = 0;
            foreach (ArrayList row in mList)
            {
                // Copies elements 1 to Count-1 of each row; a row with one element adds nothing.
                for (int j = 0, last = row.Count - 2; j <= last; j++)
                {
                    mFw[index] = System.Convert.ToByte(row[j + 1]);
                    index++;
                }
            }

            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
            item.SubItems.Add("Firmware size is " + mFw.Length + " bytes");
            lvFwUpgrade.Items.Add(item);
            item = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
            item.SubItems.Add("Downloading firmware to " + EnumExtension.GetDescription(target));
            lvFwUpgrade.Items.Add(item);
        }

        /// <summary>
        /// Beacon images are read by IHEXReader rather than ReadHexFile, and the logged size
        /// subtracts 31 from the array length.
        /// </summary>
        private void GetBeaconFw(eTarget target)
        {
            mFw = IHEXReader.ReadFile(mFwFile, 255);
            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
            item.SubItems.Add("Firmware size is " + (mFw.Length - 31) + " bytes");
            lvFwUpgrade.Items.Add(item);
            item = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
            item.SubItems.Add("Downloading firmware to " + EnumExtension.GetDescription(target));
            lvFwUpgrade.Items.Add(item);
        }

        /// <summary>
        /// Reads the BSE32 ZIP and checks its entries before extracting anything. The accepted
        /// layout depends on mTarget and on the SWID digits, which are characters 13 to 16 of
        /// Parameters.SwID read with the 1-based Strings.Mid and Conversion.Val. A value of 172 or
        /// more, such as "0172", accepts either one combined M501 entry plus one other entry (which
        /// switches mTarget to BSE32_KERNEL414) or separate M501K and M501R entries plus one other.
        /// Text that does not start with a number gives 0.
        /// </summary>
        private void GetKernelAndRamdisk()
        {
            string mSWID;
            mSWID = Strings.Mid(mBasestation.Parameters.SwID, 13, 4);

            using (Ionic.Zip.ZipFile mZipFile = Ionic.Zip.ZipFile.Read(mFwFile))
            {
                if (mTarget == eTarget.BSE32_KERNEL414)
                {
                    // A KERNEL414 base station needs the combined image: exactly two entries, one
                    // of them named M501.
                    if (!mZipFile.ContainsEntry("M501"))
                    {
                        throw new System.Exception("Invalid BSE32 FW-file! Kernel/Ramdisk file is missing!");
                    }
                    else if (mZipFile.Count != 2)
                    {
                        throw new System.Exception("Invalid BSE32 FW-file! SWID file is missing!");
                    }
                }
                else if (Conversion.Val(mSWID) >= 172)
                {
                    if (mZipFile.ContainsEntry("M501"))
                    {
                        if (mZipFile.Count == 2)
                        {
                            mTarget = eTarget.BSE32_KERNEL414;
                        }
                        else
                        {
                            throw new System.Exception("Invalid BSE32 FW-file! SWID file is missing!");
                        }
                    }
                    else
                    {
                        if (!mZipFile.ContainsEntry("M501K"))
                        {
                            throw new System.Exception("Invalid BSE32 FW-file! Kernel file is missing!");
                        }
                        else if (!mZipFile.ContainsEntry("M501R"))
                        {
                            throw new System.Exception("Invalid BSE32 FW-file! Ramdisk file is missing!");
                        }
                        else if (mZipFile.Count != 3)
                        {
                            throw new System.Exception("Invalid BSE32 FW-file! SWID file is missing!");
                        }
                    }
                }
                else
                {
                    // Below 172, only the three-entry form with separate kernel and ramdisk
                    // entries is accepted.
                    if (!mZipFile.ContainsEntry("M501K"))
                    {
                        throw new System.Exception("Invalid BSE32 FW-file! Kernel file is missing!");
                    }
                    else if (!mZipFile.ContainsEntry("M501R"))
                    {
                        throw new System.Exception("Invalid BSE32 FW-file! Ramdisk file is missing!");
                    }
                    else if (mZipFile.Count != 3)
                    {
                        throw new System.Exception("Invalid BSE32 FW-file! SWID file is missing!");
                    }
                }

                // Entries with names other than the three image names are not extracted; their
                // file name is logged as the SWID. Extraction starts only after validation, so a
                // rejected archive leaves mKernel and mRamdisk untouched.
                foreach (Ionic.Zip.ZipEntry e in mZipFile)
                {
                    switch (e.FileName)
                    {
                        case "M501K":
                        {
                            // The stream is sized from UncompressedSize and ends up positioned at
                            // its end after extraction. UpgradeE32 rewinds it before computing the
                            // CRC.
                            mKernel = new System.IO.MemoryStream((int)e.UncompressedSize);
                            e.Extract(mKernel);
                            System.Windows.Forms.ListViewItem itemK = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
                            // Integer division, so sizes show whole kB rounded down; for example,
                            // 1,500,000 bytes shows as 1464 kB.
                            itemK.SubItems.Add("Kernel size: " + (e.UncompressedSize / 1024).ToString() + " kB");
                            lvFwUpgrade.Items.Add(itemK);
                                break;
                        }
                        case "M501R":
                        {
                            mRamdisk = new System.IO.MemoryStream((int)e.UncompressedSize);
                            e.Extract(mRamdisk);
                            System.Windows.Forms.ListViewItem itemR = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
                            itemR.SubItems.Add("Ramdisk size: " + (e.UncompressedSize / 1024).ToString() + " kB");
                            lvFwUpgrade.Items.Add(itemR);
                            break;
                        }
                        case "M501":
                        {
                            // The combined image goes into mKernel, which UpgradeE32 reads for
                            // both KERNEL and KERNEL_AND_RAMDISK.
                            mKernel = new System.IO.MemoryStream((int)e.UncompressedSize);
                            e.Extract(mKernel);
                            System.Windows.Forms.ListViewItem itemK = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
                            itemK.SubItems.Add("Kernel/Ramdisk size: " + (e.UncompressedSize / 1024).ToString() + " kB");
                            lvFwUpgrade.Items.Add(itemK);
                            break;
                        }
                        default:
                        {
                            System.Windows.Forms.ListViewItem itemD = new System.Windows.Forms.ListViewItem(Common.GetTimeStamp());
                            itemD.SubItems.Add("SWID: " + e.FileName);
                            lvFwUpgrade.Items.Add(itemD);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and dispatches by mTarget. BSE32 downloads the kernel, then
        /// the ramdisk, then switches environment; BSE32_KERNEL414 downloads one combined image and
        /// then switches. Every other non-beacon target goes through UpgradeHex. Each BSE32 step is
        /// skipped once mCancelled is set, so a failure in one image stops the steps after it.
        /// </summary>
        private void mWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (mTarget == eTarget.BSE32)
                {
                    if (!mCancelled)
                    {
                        UpgradeE32(eBSE32ImageType.KERNEL);
                    }
                    if (!mCancelled)
                    {
                        UpgradeE32(eBSE32ImageType.RAMDISK);
                    }
                    if (!mCancelled)
                    {
                        SwitchEnvE32();
                    }
                }
                else if (mTarget == eTarget.BSE32_KERNEL414)
                {
                    if (!mCancelled)
                    {
                        UpgradeE32(eBSE32ImageType.KERNEL_AND_RAMDISK);
                    }
                    if (!mCancelled)
                    {
                        SwitchEnvE32();
                    }
                }
                else if (mTarget == eTarget.BEACON)
                {
                    // Flashing is gated by mCancelled, so it does not run after a failed erase.
                    ResetToBoot();
                    FillMem();
                    if (!mCancelled)
                    {
                        UpgradeBeacon();
                    }
                }
                else
                {
                    UpgradeHex();
                }
            }
            catch (System.Exception ex)
            {
                // An unexpected error is stored and the worker cancelled without setting
                // mCancelled. RunWorkerCompleted still reports it, because it checks mException
                // first.
                mException = ex;
                mWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Sends one BSE32 image. First comes a TD_IMAGE header frame with the image type, a random
        /// transaction id, the total size as four bytes and a CCITT CRC of the whole image as two
        /// bytes. Then come TD_PACKET frames of up to mPacketSize bytes each. Errors are stored in
        /// mException and end the transfer through StopFwUpgrade instead of propagating to DoWork.
        /// </summary>
        private void UpgradeE32(eBSE32ImageType ImageType)
        {
            int i = 0;
            // The packet counter starts at 1 and wraps from 255 to 0 in the loop below.
            byte pktCntr = 1;
            // A new id for each image, carried in the header and in every packet of that image.
            System.Random rnd = new System.Random();
            byte[] utransid = new byte[1];
            rnd.NextBytes(utransid);
            byte pktTransId = utransid[0];

            CommPackets.BSRequestFrame rf = new CommPackets.BSRequestFrame();
            // The queue timeout may still be 180 s from a previous image's final packet, so it is
            // reset here.
            mBasestation.CommandQueue.Timeout = LowLevelComm.CommQueue.TIMEOUT_DEFAULT; // 5 sec

            if (ImageType == eBSE32ImageType.KERNEL)
            {
                mWorker.ReportProgress(0, "Downloading kernel");
            }
            else if (ImageType == eBSE32ImageType.RAMDISK)
            {
                mWorker.ReportProgress(0, "Downloading ramdisk");
            }
            else if (ImageType == eBSE32ImageType.KERNEL_AND_RAMDISK)
            {
                mWorker.ReportProgress(0, "Downloading kernel/ramdisk");
            }
            rf.Command = (byte)eBSE32Cmd.TD_IMAGE;
            rf.AddDataByte((byte)ImageType);
            rf.AddDataByte(pktTransId);
            int imageSize;
            int crc;
            if (ImageType == eBSE32ImageType.RAMDISK)
            {
                // imageSize is the index of the last byte, one less than the stream length; the
                // size sent in the header adds that one back.
                imageSize = (int)(mRamdisk.Length - 1);
                // The CRC routine reads the stream, so the stream is rewound before and after it,
                // and the packet loop starts at byte 0.
                mRamdisk.Position = 0;
                crc = InfraStructureUtility.CrcCalc.CCITT_crc(ref mRamdisk);
                mRamdisk.Position = 0;
            }
            else
            {
                imageSize = (int)(mKernel.Length - 1);
                mKernel.Position = 0;
                crc = InfraStructureUtility.CrcCalc.CCITT_crc(ref mKernel);
                mKernel.Position = 0;
            }
            byte[] buf = InfraStructureUtility.Utility.U32AsByteArray(imageSize + 1);
            rf.AddDataByte(buf[0]);
            rf.AddDataByte(buf[1]);
            rf.AddDataByte(buf[2]);
            rf.AddDataByte(buf[3]);
            buf = InfraStructureUtility.Utility.U16AsByteArray(crc);
            rf.AddDataByte(buf[0]);
            rf.AddDataByte(buf[1]);

            try
            {
                byte rspStatus = 0;
                // The header is sent with the default timeout. Any nonzero exception code aborts
                // this image before any data is sent.
                CommPackets.BSResponseFrame f = Common.mInfra.mBasestation.Commands.SendCommand(rf, ref rspStatus);
                if (f.Exception != 0)
                {
                    throw new System.Exception("Base station response exception " + InfraStructureUtility.Utility.ToBHex(f.Exception));
                }
            }
            catch (System.Exception ex)
            {
                mException = ex;
                StopFwUpgrade();
                return;
            }

            // Splits the image into slices. For a 20,000-byte image with 8192-byte packets,
            // imageSize is 19,999 and the slices are 8192, 8192 and then 19,999 - 16,384 + 1 =
            // 3616 bytes, which totals the full length.
            while (i < imageSize)
            {
                rf = new CommPackets.BSRequestFrame();
                rf.Command = (byte)eBSE32Cmd.TD_PACKET;
                rf.AddDataByte(pktCntr);
                if (pktCntr < 255)
                {
                    pktCntr++;
                }
                else
                {
                    pktCntr = 0;
                }
                rf.AddDataByte(pktTransId);
                // The final slice is taken when the next full packet would reach or pass the last
                // index; that slice includes the last byte.
                if (i + mPacketSize < imageSize)
                {
                    buf = new byte[mPacketSize];
                }
                else
                {
                    buf = new byte[imageSize - i + 1];
                }
                // Each packet carries its own payload length as two bytes, after the counter and
                // the transaction id.
                byte[] buf2 = InfraStructureUtility.Utility.U16AsByteArray(buf.Length);
                rf.AddDataByte(buf2[0]);
                rf.AddDataByte(buf2[1]);
                if (ImageType == eBSE32ImageType.RAMDISK)
                {
                    mRamdisk.Read(buf, 0, buf.Length);
                }
                else
                {
                    mKernel.Read(buf, 0, buf.Length);
                }
                for (int j = 0, last = buf.Length - 1; j <= last; j++)
                {
                    rf.AddDataByte(buf[j]);
                }

                // Progress is the share of the image already sent, minus one, clamped at 0, so it
                // stays at 99 or less. For example, i = 8192 of 19,999 gives round(40.96 - 1) =
                // 40.
                int progress = (int)Math.Round((double)i / (double)imageSize * 100 - 1);
                if (progress < 0)
                {
                    progress = 0;
                }
                mWorker.ReportProgress(progress);

                // A cancel is checked after the packet is built but before it is sent, so the
                // pending packet is dropped.
                if (mWorker.CancellationPending)
                {
                    goto ABORT;
                }

                try
                {
                    // Before the final packet, the queue timeout is raised to 180 s, matching the
                    // logged "Waiting for writing to flash" step.
                    if ((i + mPacketSize) >= imageSize)
                    {
                        mBasestation.CommandQueue.Timeout = 180000; // 180 sec
                        mWorker.ReportProgress(progress, "Waiting for writing to flash");
                    }
                    byte rspStatus = 0;
                    CommPackets.BSResponseFrame f = Common.mInfra.mBasestation.Commands.SendCommand(rf, ref rspStatus);
                    if (f.Exception != 0)
                    {
                        // Exception codes 34 and 35 get their own messages here; any other nonzero
                        // code is reported with its hex value.
                        if (f.Exception == 34)
                        {
                            throw new System.Exception("CRC error, exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                        }
                        else if (f.Exception == 35)
                        {
                            throw new System.Exception("Flash failure, exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                        }
                        else
                        {
                            throw new System.Exception("Base station response exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Only this error path restores the default timeout. After a successful final
                    // packet the timeout stays at 180 s until SwitchEnvE32 or the next UpgradeE32
                    // resets it.
                    mBasestation.CommandQueue.Timeout = LowLevelComm.CommQueue.TIMEOUT_DEFAULT; // 5 sec
                    mException = ex;
                    StopFwUpgrade();
                    goto ABORT;
                }
                // Advances by the slice actually sent, so i ends at imageSize + 1.
                i += buf.Length;
            }

            // Reached on normal completion, on a user cancel and on a send error. Both error paths
            // set mCancelled through StopFwUpgrade, so they report nothing here; a clean run
            // reports 99 with a completion message.
            ABORT:
            if (!mCancelled)
            {
                if (ImageType == eBSE32ImageType.KERNEL)
                {
                    mWorker.ReportProgress(99, "Kernel download complete");
                }
                else if (ImageType == eBSE32ImageType.RAMDISK)
                {
                    mWorker.ReportProgress(99, "Ramdisk download complete");
                }
                else if (ImageType == eBSE32ImageType.KERNEL_AND_RAMDISK)
                {
                    mWorker.ReportProgress(99, "Kernel/Ramdisk download complete");
                }
            }
        }

        /// <summary>
        /// Sends TD_SWITCHENV with no data, under the default timeout, after the image downloads.
        /// Codes 36 and 37 get their own messages, and any error stores the exception and cancels.
        /// On success it waits one second before logging "Switch OK".
        /// </summary>
        private void SwitchEnvE32()
        {
            CommPackets.BSRequestFrame rf = new CommPackets.BSRequestFrame();
            // Logged at 100 before sending; the success message afterwards drops the bar to 99.
            mWorker.ReportProgress(100, "Switching environment");
            rf.Command = (byte)eBSE32Cmd.TD_SWITCHENV;
            mBasestation.CommandQueue.Timeout = LowLevelComm.CommQueue.TIMEOUT_DEFAULT; // 5 sec
            try
            {
                byte rspStatus;
                rspStatus = 0;
                CommPackets.BSResponseFrame f = Common.mInfra.mBasestation.Commands.SendCommand(rf, ref rspStatus);
                if (f.Exception != 0)
                {
                    if (f.Exception == 36)
                    {
                        throw new System.Exception("Protocol error, exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                    }
                    else if (f.Exception == 37)
                    {
                        throw new System.Exception("Flash failure, exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                    }
                    else
                    {
                        throw new System.Exception("Base station response exception: 0x" + InfraStructureUtility.Utility.ToBHex(f.Exception));
                    }
                }
            }
            catch (System.Exception ex)
            {
                mException = ex;
                StopFwUpgrade();
                goto ABORT;
            }
            if (!mCancelled)
            {
                System.Threading.Thread.Sleep(1000);
                mWorker.ReportProgress(99, "Switch OK");
            }

            ABORT:
            ;
        }

        /// <summary>
        /// Sends a TRX parameter command with fixed bytes to TrxAddress 255 and waits a second. Any
        /// exception is swallowed, so a failure here never stops the beacon upgrade.
        /// </summary>
        private void ResetToBoot()
        {
            InfraStructureCmdRsp.BSSetTrxPar rf = new InfraStructureCmdRsp.BSSetTrxPar();
            rf.TrxAddress = 255;
            rf.TrxParamId = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_CMD;
            rf.ParamData = new byte[] { 0x07, 0xbe, 0xef};
            try
            {
                mWorker.ReportProgress(1, "Resetting beacons...");
                byte rspStatus = 0;
                mBasestation.Commands.SendCommand(rf, ref rspStatus);
                System.Threading.Thread.Sleep(1000);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Issues the beacon FillMem on the upgrade memory, then sleeps for an estimated erase
        /// time: the image bytes above cBeaconStartAddress, counted in 2048-byte pages, times 20
        /// ms. For a 36,862-byte mFw the third argument is (36,862 + 2) / 4 = 9216 and the wait is
        /// 32,766 / 2048 × 20 ≈ 320 ms. A failure sets mCancelled, so "Flash erase failed" is
        /// logged and DoWork skips UpgradeBeacon.
        /// </summary>
        private void FillMem()
        {
            int timeout;
            try
            {
                mBasestation.Beacons.Commands.FillMem(InfraStructureCmdRsp.TRX_MEM_TYPE.BEA_MEM_FWUPGRADE, 1024, (int)Math.Round((mFw.Length + 2) / 4.0), 255);
                timeout = (int)Math.Round((mFw.Length - cBeaconStartAddress) / (double)cBeaconPageSize * cBeaconPageEraseTime);
                System.Threading.Thread.Sleep(timeout);
            }
            catch (System.Exception ex)
            {
                mException = ex;
                StopFwUpgrade();
            }
            // mCancelled may also already be set by a user cancel, which is logged the same way.
            if (mCancelled)
            {
                mWorker.ReportProgress(0, "Flash erase failed");
            }
            else
            {
                mWorker.ReportProgress(1, "Erasing flash...");
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Writes mFw to the beacons from cBeaconStartAddress onward, in slices of mPacketSize + 1
        /// bytes. The address passed is the byte offset divided by four: 4096 becomes 1024, and the
        /// next 32-byte slice at 4128 becomes 1032. As in UpgradeHex, the final slice ends at the
        /// last byte of mFw.
        /// </summary>
        private void UpgradeBeacon()
        {
            int i = cBeaconStartAddress;
            int imageSize = mFw.Length - 1;
            // Logged at 99 before any data is sent; the first slice's progress report moves the
            // bar back down.
            mWorker.ReportProgress(99, "Flashing firmware...");
            while (i < imageSize)
            {
                byte[] buf;
                if (i + mPacketSize < imageSize)
                {
                    buf = new byte[mPacketSize + 1];
                }
                else
                {
                    buf = new byte[imageSize - i + 1];
                }
                System.Array.ConstrainedCopy(mFw, i, buf, 0, buf.Length);

                try
                {
                    mBasestation.Beacons.Commands.WriteMem(InfraStructureCmdRsp.TRX_MEM_TYPE.BEA_MEM_FWUPGRADE, (long)Math.Round(i / 4.0), buf);
                    int progress = (int)Math.Round((double)i / (double)imageSize * 100 - 1);
                    if (progress < 0)
                    {
                        progress = 0;
                    }
                    mWorker.ReportProgress(progress);

                    // Unlike UpgradeE32, the cancel check follows the write, so the current slice
                    // has already been sent.
                    if (mWorker.CancellationPending)
                    {
                        goto ABORT;
                    }
                }
                catch (System.Exception ex)
                {
                    mException = ex;
                    StopFwUpgrade();
                    goto ABORT;
                }
                i += buf.Length;
            }

            // Any error sets mCancelled through StopFwUpgrade, so failed transfers are also logged
            // as "Download cancelled"; the final status still comes from mException.
            ABORT:
            if (mCancelled)
            {
                mWorker.ReportProgress(0, "Download cancelled");
            }
            else
            {
                System.Threading.Thread.Sleep(1000);
                mWorker.ReportProgress(99, "Download complete");
            }
        }

        /// <summary>
        /// Writes mFw from offset 0 for BSE3, BSE32L, µTRX and TRX50, erasing first only for µTRX.
        /// Each write carries mPacketSize + 1 bytes; for a 300-byte BSE3 image, imageSize is 299
        /// and the slices are 128, 128 and 299 - 256 + 1 = 44 bytes. An error anywhere ends the
        /// loop through the outer catch.
        /// </summary>
        private void UpgradeHex()
        {
            int i = 0;
            int imageSize = mFw.Length - 1;
            try
            {
                if (mTarget == eTarget.UTRX)
                {
                    // The erase is given a 20 s queue timeout, and the previous timeout is put
                    // back once FillMem returns or throws.
                    int timeout = System.Convert.ToInt32(mBasestation.CommandQueue.Timeout);
                    mWorker.ReportProgress(0, "Erasing flash...");
                    mBasestation.CommandQueue.Timeout = 20000; // 20 sec
                    try
                    {
                        mBasestation.Commands.FillMem(InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_UTRX_0, 0, 0, 0);
                    }
                    finally
                    {
                        mBasestation.CommandQueue.Timeout = timeout;
                    }
                    mWorker.ReportProgress(0, "Writing flash...");
                }

                while (i < imageSize)
                {
                    byte[] buf;
                    if (i + mPacketSize < imageSize)
                    {
                        buf = new byte[mPacketSize + 1];
                    }
                    else
                    {
                        buf = new byte[imageSize - i + 1];
                    }
                    System.Array.ConstrainedCopy(mFw, i, buf, 0, buf.Length);

                    // BSE3 and BSE32L share one memory type. TRX50 writes go through the
                    // transceiver commands, which take no length argument.
                    if (mTarget == eTarget.BSE3 | mTarget == eTarget.BSE32L)
                    {
                        mBasestation.Commands.WriteMem(InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_BSE3, i, buf.Length, buf);
                    }
                    else if (mTarget == eTarget.UTRX)
                    {
                        mBasestation.Commands.WriteMem(InfraStructureCmdRsp.BS_MEMTYPE.MEM_FWUPGRADE_UTRX_0, i, buf.Length, buf);
                    }
                    else if (mTarget == eTarget.TRX50)
                    {
                        mBasestation.Transceivers.Commands.WriteMem(InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_FWUPGRADE, i, buf);
                    }

                    int progress = (int)Math.Round((double)i / (double)imageSize * 100 - 1);
                    if (progress < 0)
                    {
                        progress = 0;
                    }
                    mWorker.ReportProgress(progress);

                    // As in UpgradeBeacon, the cancel check follows the write.
                    if (mWorker.CancellationPending)
                    {
                        goto ABORT;
                    }
                    i += buf.Length;
                }
            }
            catch (System.Exception ex)
            {
                mException = ex;
                StopFwUpgrade();
            }

            // A user cancel and a caught error both arrive here with mCancelled set and log
            // "Download cancelled". Only a clean run waits a second and logs completion.
            ABORT:
            if (mCancelled)
            {
                mWorker.ReportProgress(0, "Download cancelled");
            }
            else
            {
                System.Threading.Thread.Sleep(1000);
                mWorker.ReportProgress(99, "Download complete");
            }
        }

        /// <summary>
        /// Runs on the UI thread for every ReportProgress call. The percentage always moves the
        /// progress bar. A non-null message is also appended with a millisecond timestamp, scrolled
        /// into view and painted at once with Update.
        /// </summary>
        private void ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            System.DateTime dt = System.DateTime.Now;
            string time = dt.ToLongTimeString() + "." + dt.Millisecond.ToString("000");
            string action = (string)e.UserState;
            Common.SetProgressValue(e.ProgressPercentage, 100);
            if (action != null)
            {
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(time);
                item.SubItems.Add(action);
                lvFwUpgrade.Items.Add(item);
                lvFwUpgrade.EnsureVisible(lvFwUpgrade.Items.Count - 1);
                lvFwUpgrade.Update();
            }
        }

        /// <summary>
        /// Picks one outcome in a fixed order: a stored exception wins over a cancel, and a cancel
        /// wins over success. Errors that stopped the worker through StopFwUpgrade set both flags,
        /// so they are reported as exceptions.
        /// </summary>
        private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (mException != null)
            {
                FwUpgradeCompleted(Common.Test_Status.EXCEPTION, mException.Message);
            }
            else if (mCancelled)
            {
                FwUpgradeCompleted(Common.Test_Status.CANCELLED);
            }
            else
            {
                FwUpgradeCompleted(Common.Test_Status.OK);
            }
        }


        /// <summary>
        /// Logs the outcome and returns the UI to its idle state. On success it logs, asks frmMain
        /// to reboot the device matching the checked radio button (TRX, beacon or base station),
        /// then logs "Reboot completed...". Every path except disconnect re-enables the target
        /// group and the application's controls and sets READY.
        /// </summary>
        private void FwUpgradeCompleted(Common.Test_Status reason, string ex = "", bool disconnect = false)
        {
            System.DateTime dt = System.DateTime.Now;
            string time = dt.ToLongTimeString() + "." + dt.Millisecond.ToString("000");

            if (reason == Common.Test_Status.EXCEPTION)
            {
                System.Windows.Forms.ListViewItem item;
                string statusText = "Firmware upgrade stopped with exception: " + ex;
                item = new System.Windows.Forms.ListViewItem(time);
                item.SubItems.Add(statusText);
                lvFwUpgrade.Items.Add(item);
                Common.AppendStatus(statusText, false);

                item = new System.Windows.Forms.ListViewItem(time);
                item.SubItems.Add("FW upgrade failed...");
                lvFwUpgrade.Items.Add(item);
                // With disconnect set, the connection is dropped and the method returns before the
                // controls at the end are re-enabled.
                if (disconnect)
                {
                    Common.mInfra.Disconnect();
                    Common.mInfra = null;
                    Common.SetDisconnectedState();
                    return;
                }
                else
                {
                    // The caption is reset here because this path can be reached from
                    // StartFwUpgrade's catch without the cancel click that would otherwise reset
                    // it.
                    btnStartFwUpgrade.Text = "Start firmware upgrade";
                    btnStartFwUpgrade.Enabled = true;
                    btnSelectFw.Enabled = true;
                }
            }
            else if (reason == Common.Test_Status.CANCELLED)
            {
                string statusText = "Firmware upgrade cancelled...";
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(time);
                item.SubItems.Add(statusText);
                lvFwUpgrade.Items.Add(item);
                Common.AppendStatus(statusText, true);
                // Only a user cancel reaches this branch, since every worker error also stores
                // mException; the click handler has already reset the caption.
                btnStartFwUpgrade.Enabled = true;
                btnSelectFw.Enabled = true;
            }
            else
            {
                string statusText = "Firmware upgrade completed, rebooting...";
                Common.AppendStatus(statusText, true);

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(time);
                item.SubItems.Add(statusText);
                lvFwUpgrade.Items.Add(item);
                lvFwUpgrade.EnsureVisible(lvFwUpgrade.Items.Count - 1);
                lvFwUpgrade.Update();
                // The radio buttons are still checked, because the target group was only disabled,
                // so they identify the reboot target. The first argument is 6000 for TRX50 and
                // 1000 for the others.
                if (rbTRX50.Checked)
                {
                    RENRIREN.My.MyProject.Forms.frmMain.Reboot(6000, frmMain.eReboot.TRX);
                }
                else if (rbBeacon.Checked)
                {
                    RENRIREN.My.MyProject.Forms.frmMain.Reboot(1000, frmMain.eReboot.BEACON);
                }
                else
                {
                    RENRIREN.My.MyProject.Forms.frmMain.Reboot(1000, frmMain.eReboot.BS);
                }
                // A second timestamp is taken because Reboot runs before this line, and its
                // duration separates the two log entries.
                dt = System.DateTime.Now;
                string time2 = dt.ToLongTimeString() + "." + dt.Millisecond.ToString("000");
                item = new System.Windows.Forms.ListViewItem(time2);
                item.SubItems.Add("Reboot completed...");
                lvFwUpgrade.Items.Add(item);
            }
            gbSelectTarget.Enabled = true;
            Common.EnableControls();
            Common.mStatus = Common.App_Status.READY;
        }
    }
}
