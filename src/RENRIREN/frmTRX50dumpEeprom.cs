/*
 * Reads memory areas of one transceiver, picked by port, in 64-byte chunks through the base
 * station, then writes each area to a .dat file in the chosen folder and packs those files into a
 * zip. The Start button deletes old .dat files, calls dumpArea for each area in the chosen set,
 * and then calls Zip. dumpArea fills the shared data buffer and hands it straight to saveBinary,
 * so each area is saved before the next read overwrites the buffer. Zip and btnSend_Click both
 * choose files by cbArea.SelectedIndex, so the two switches must stay in step. The folder path is
 * loaded from user settings when the form is shown and saved back when it closes.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Ionic.Zip;
using System.Windows.Forms;
using System.IO;
using InfraStructureCmdRsp;
using CommPackets;
using RENRIREN.My;
using InfraStructureUtility;

namespace RENRIREN
{
    public partial class frmTRX50dumpEeprom
    {
        public frmTRX50dumpEeprom()
        {
            // The handlers are attached before InitializeComponent. The button click handlers are
            // wired up by the btnPath and btnSend property setters when InitializeComponent
            // assigns those properties.
            FormClosed += frmTRX50dumpEeprom_FormClosed;
            Shown += frmTRX50dumpEeprom_Shown;
            InitializeComponent();
        }
        private void frmTRX50dumpEeprom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The folder is stored even if it is empty or does not exist. The next time the form
            // is shown, it reloads this value.
            MySettingsProperty.Settings.LastTrxDumpDir = txtPath.Text;
            MySettingsProperty.Settings.Save();
        }

        private void frmTRX50dumpEeprom_Shown(object sender, EventArgs e)
        {
            btnSend.Enabled = false;
            ProgressBar1.Value = 0;
            txtPath.Text = MySettingsProperty.Settings.LastTrxDumpDir;
            cbPort.Items.Clear();
            for (int i = 0; i <= 31; i++)
            {
                // Only transceivers whose checkbox on the main form is enabled are listed. They
                // are shown as 1-based port numbers, so index 0 appears as 1.
                if (MyProject.Forms.frmMain.cbTrx[i].Enabled)
                {
                    cbPort.Items.Add(i + 1);
                }
            }
            // With no enabled port, the Start button stays disabled, so dumpArea never runs with a
            // SelectedIndex of -1.
            if (cbPort.Items.Count > 0)
            {
                cbPort.SelectedIndex = 0;
                btnSend.Enabled = true;
            }
            cbArea.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                btnSend.Enabled = false;
                // Disabling the whole form blocks input while the reads run on the UI thread with
                // DoEvents.
                this.Enabled = false;
                ProgressBar1.Value = 0;
                if (!Directory.Exists(txtPath.Text))
                {
                    Directory.CreateDirectory(txtPath.Text);
                }
                // saveBinary opens files with FileMode.CreateNew, which throws if the file already
                // exists. Stale .dat files are removed here so a second dump into the same folder
                // can succeed.
                var files = Directory.GetFiles(txtPath.Text, "*.dat");
                for (int i = 0; i < files.Length; i++)
                {
                    File.Delete(files[i]);
                }

                // A typed entry that matches no list item leaves SelectedIndex at -1, which
                // reaches the default case.
                switch (cbArea.SelectedIndex)
                {
                    case 0:
                        // The all-areas choice also dumps the Config area. The total is
                        // 1024+2048+512+12288+592 = 16464, the sum of every byte read. The value
                        // is not reset between areas, so the bar fills to exactly this maximum.
                        ProgressBar1.Maximum = cParamSize + cStatsSize + cBistSize + cLogSize + cConfigSize; // Max value
                        dumpArea(eAREA.Param);
                        dumpArea(eAREA.Stats);
                        dumpArea(eAREA.Bist);
                        dumpArea(eAREA.Log);
                        dumpArea(eAREA.Config);
                        break;
                    case 1:
                        ProgressBar1.Maximum = cParamSize; // Max value
                        dumpArea(eAREA.Param);
                        break;
                    case 2:
                        ProgressBar1.Maximum = cStatsSize; // Max value
                        dumpArea(eAREA.Stats);
                        break;
                    case 3:
                        ProgressBar1.Maximum = cBistSize; // Max value
                        dumpArea(eAREA.Bist);
                        break;
                    case 4:
                        ProgressBar1.Maximum = cLogSize; // Max value
                        dumpArea(eAREA.Log);
                        break;
                    default:
                        throw new Exception("Invalid area.");
                }
                // Zip runs only if every area dumped without an exception. Any failure from a
                // read, a file write or zipping ends up in the message box below.
                Zip();

            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Critical);
            }
            finally
            {
                // The .dat files are deleted on success and on failure alike, so at most the zip
                // is left in the folder.
                if (Directory.Exists(txtPath.Text))
                {
                    var files = Directory.GetFiles(txtPath.Text, "*.dat");
                    for (int i = 0; i < files.Length; i++)
                    {
                        File.Delete(files[i]);
                    }
                }
                // Pending window messages are handled before the form and button are re-enabled.
                Application.DoEvents();
                btnSend.Enabled = true;
                this.Enabled = true;
            }
        }

        private void dumpArea(eAREA area)
        {
            int address = 0, size = 0;
            // Turns the 1-based port number back into the 0-based transceiver address; for
            // example, port 3 becomes address 2.
            byte id = Conversions.ToByte(Operators.SubtractObject(cbPort.Items[cbPort.SelectedIndex], 1));
            var readCmd = new TRXReadMem() { Address = id, Broadcast = false };

            switch (area)
            {
                case eAREA.Param:
                    {
                        address = cParamStartAddr;
                        size = cParamSize;
                        readCmd.MemType = TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
                        break;
                    }
                case eAREA.Stats:
                    {
                        // Force stat dump
                        var setParam = new TRXSetParam();
                        setParam.ParameterID = TRX_PARAM_ID.TRXPAR_CMD;
                        setParam.Broadcast = false;
                        setParam.Address = id;
                        setParam.ParameterData = new byte[] { 12 };
                        // This command is sent before the read loop, so the stats reads come after
                        // it.
                        Common.mInfra.mBasestation.SendTrxCommand(setParam);


                        address = cStatsStartAddr;
                        size = cStatsSize;
                        readCmd.MemType = TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
                        break;
                    }
                case eAREA.Bist:
                    {
                        address = cBistStartAddr;
                        size = cBistSize;
                        readCmd.MemType = TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
                        break;
                    }
                case eAREA.Log:
                    {
                        address = cLogStartAddr;
                        size = cLogSize;
                        readCmd.MemType = TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
                        break;
                    }
                case eAREA.Config:
                    {
                        address = 0x7AF000;
                        size = cConfigSize;
                        readCmd.MemType = TRX_MEM_TYPE.TRX_MEM_RAM24;
                        break;
                    }
            }


            // The buffer is replaced for each area and read by saveBinary once the loop ends.
            data = new byte[size];
            int currentArrayIndex = 0;
            // The area is read in chunks of at most cBytesToRead bytes. For Config (592 bytes),
            // nine reads of 64 bytes cover 576, then one read of 16 finishes it. For Log, 12288/64
            // gives 192 reads.
            while (size > 0)
            {
                int BytesToRead;
                if (size < cBytesToRead)
                {
                    BytesToRead = size;
                }
                else
                {
                    BytesToRead = cBytesToRead;
                }
                readCmd.StartAddress = address;
                // Chunks are at most 64 bytes, so the byte cast does not truncate.
                readCmd.NofBytesToRead = (byte)BytesToRead;
                var rsp = Common.mInfra.mBasestation.SendTrxCommand(readCmd);
                // A nonzero exception code or a short reply stops the whole dump. The areas
                // already saved are then deleted by the caller's finally block.
                if (rsp.Exception != 0)
                {
                    throw new Exception("TRX50 memory dump failed. TRX read mem got exception: 0x" + InfraStructureUtility.Utility.ToBHex(rsp.Exception));
                }
                if (rsp.Length != BytesToRead)
                {
                    throw new Exception("TRX50 memory dump failed. TRX read mem invalid response lenght. Lenght: " + Conversions.ToString(rsp.Length));
                }
                Buffer.BlockCopy(rsp.DataBytes, 0, data, currentArrayIndex, BytesToRead);
                address = address + BytesToRead;
                size = size - BytesToRead;
                currentArrayIndex = currentArrayIndex + BytesToRead;
                ProgressBar1.Value = ProgressBar1.Value + BytesToRead;
                // DoEvents lets the progress bar repaint between the blocking reads.
                Application.DoEvents();
            }

            saveBinary(area);
        }

        private void saveBinary(eAREA area)
        {
            // Each area has a fixed file name inside the chosen folder.
            FileStream oFS;
            switch (area)
            {
                case eAREA.Param:
                    {
                        oFS = new FileStream(Path.Combine(txtPath.Text, cParamFilname), FileMode.CreateNew);
                        break;
                    }
                case eAREA.Stats:
                    {
                        oFS = new FileStream(Path.Combine(txtPath.Text, cStatsFilname), FileMode.CreateNew);
                        break;
                    }
                case eAREA.Bist:
                    {
                        oFS = new FileStream(Path.Combine(txtPath.Text, cBistFilname), FileMode.CreateNew);
                        break;
                    }
                case eAREA.Log:
                    {
                        oFS = new FileStream(Path.Combine(txtPath.Text, cLogFilname), FileMode.CreateNew);
                        break;
                    }
                case eAREA.Config:
                    {
                        oFS = new FileStream(Path.Combine(txtPath.Text, cConfigFilename), FileMode.CreateNew);
                        break;
                    }
                default:
                    {
                        oFS = new FileStream("dump", FileMode.CreateNew);
                        break;
                    }
            }
            BinaryWriter oBW = new BinaryWriter(oFS);

            try
            {
                oBW.Write(data);
            }
            finally
            {
                // The writer and stream are closed even if the write throws, so the file is not
                // left locked for the later delete.
                oBW.Close();
                oFS.Close();
            }
        }

        private void Zip()
        {
            // create new zip file and store file(s)
            string zipFile = null;

            // Generate DateTimeStamp
            DateTime t = DateTime.Now;
            // The timestamp has the form yyyyMMdd_HHmmss. Month, day and time fields are
            // zero-padded to two digits, and the year is used as is.
            string datetimename = t.Year + t.Month.ToString("00")
                                  + t.Day.ToString("00") + "_" + t.Hour.ToString("00")
                                  + t.Minute.ToString("00") + t.Second.ToString("00");

            var CurrentDirPath = MyProject.Computer.FileSystem.CurrentDirectory;
            try
            {
                // The same 0-based port address as in dumpArea, compared with the Port of each
                // stored transceiver entry.
                int id = Conversions.ToByte(cbPort.SelectedItem) - 1;
                for (int i = 0; i <= 31; i++)
                {
                    if (Common.mInfra.mTrxParams[i] != null)
                    {
                        if (Common.mInfra.mTrxParams[i].Port == id)
                        {
                            // For example, port 3 gives a name that starts with "P03_", followed
                            // by the hardware id of the first entry on that port and the
                            // timestamp.
                            zipFile = "P" + (id + 1).ToString("00") + "_" + Common.mInfra.mTrxParams[i].Hwid + "_" + datetimename + ".zip";
                            break;
                        }
                    }
                }
                // The current directory is switched to the dump folder so that AddFile can take
                // bare file names. The entries are then stored without folder paths.
                MyProject.Computer.FileSystem.CurrentDirectory = txtPath.Text;
                using (var zip = new ZipFile())
                {
                    // The file list must match the areas dumped in btnSend_Click. The all-areas
                    // choice adds config.dat too.
                    switch (cbArea.SelectedIndex)
                    {
                        case 0:
                            zip.AddFile(cParamFilname);
                            zip.AddFile(cStatsFilname);
                            zip.AddFile(cBistFilname);
                            zip.AddFile(cLogFilname);
                            zip.AddFile(cConfigFilename);
                            break;
                        case 1:
                            zip.AddFile(cParamFilname);
                            break;
                        case 2:
                            zip.AddFile(cStatsFilname);
                            break;
                        case 3:
                            zip.AddFile(cBistFilname);
                            break;
                        case 4:
                            zip.AddFile(cLogFilname);
                            break;
                    }
                    zip.Save(Path.Combine(txtPath.Text, zipFile));
                }
                MyProject.Computer.FileSystem.CurrentDirectory = CurrentDirPath;
            }
            catch (Exception ex)
            {
                // The working directory is restored on the failure path as well. The error is
                // rethrown with a prefix for btnSend_Click to show.
                MyProject.Computer.FileSystem.CurrentDirectory = CurrentDirPath;
                throw new Exception("Zip failed with exception: " + ex.Message);
            }
        }

        private enum eAREA
        {
            Param,
            Stats,
            Bist,
            Log,
            Config
        }

        /// <summary>
        /// Shared buffer between dumpArea and saveBinary. It holds only the area most recently
        /// read.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// The largest chunk requested per read command. It must fit in the byte-sized
        /// NofBytesToRead.
        /// </summary>
        private const int cBytesToRead = 64;
        private const int cParamSize = 0x400;//1K
        private const int cStatsSize = 0x800;//2k
        private const int cBistSize = 0x200;//512b
        private const int cLogSize = 0x3000;//12k
        private const int cConfigSize = 592;

        /// <summary>
        /// The first four areas lie back to back: 0xC000+0x400 = 0xC400 (Stats), +0x800 = 0xCC00
        /// (Bist), +0x200 = 0xCE00 (Log). Log ends at 0xFE00.
        /// </summary>
        private const int cParamStartAddr = 0xC000;
        private const int cStatsStartAddr = 0xC400;
        private const int cBistStartAddr = 0XCC00;
        private const int cLogStartAddr = 0XCE00;
        private const int cConfigStartAddr = 0x3D7800;

        private const string cParamFilname = "param.dat";
        private const string cStatsFilname = "stats.dat";
        private const string cBistFilname = "bist.dat";
        private const string cLogFilname = "log.dat";
        private const string cConfigFilename = "config.dat";

        private void btnPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Its SelectedPath is copied back whatever
            // ShowDialog returns.
            FolderBrowserDialog1.SelectedPath = txtPath.Text;
            FolderBrowserDialog1.ShowDialog();
            txtPath.Text = FolderBrowserDialog1.SelectedPath;
        }
    }
}
