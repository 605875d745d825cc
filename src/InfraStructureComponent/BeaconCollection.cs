/*
 * Holds Transceiver objects in a CollectionBase list and drives them together over one shared
 * TRXCommands channel. SendCommand either broadcasts a command once through that channel or sends
 * it to each held transceiver in turn, gathering the replies as TRXResponse objects. Boot and
 * BootReportProgress load an application image from a hex file in four steps: a RAM test, an
 * erase, a line-by-line write, and then a Go command to each transceiver. Queue time-outs and the
 * trace level are switched around the download. Commands must be set before either the broadcast
 * or the boot path runs.
 */
using System.Collections;
using InfraStructureCmdRsp;
using System.Collections.Generic;

namespace InfraStructureComponent
{
    public class BeaconCollection : CollectionBase
    {
        /// <summary>
        /// Shared channel for broadcasts and the boot steps, distinct from each Transceiver's own
        /// Commmands, which the boot uses only for the final Go.
        /// </summary>
        private TRXCommands moCommands;

        /// <summary>
        /// Reads cast the stored object back to Transceiver; the protected setter leaves
        /// replacement to derived classes.
        /// </summary>
        public Transceiver this[int index]
        {
            get { return (Transceiver)List[index]; }
            protected set { List[index] = value; }
        }

        /// <summary>
        /// Internal, so only this assembly can add units; returns the new item's index from the
        /// underlying list.
        /// </summary>
        internal int Add(Transceiver value)
        {
            return List.Add(value);
        }

        public int IndexOf(Transceiver value)
        {
            return List.IndexOf(value);
        }

        protected void Insert(int index, Transceiver value)
        {
            List.Insert(index, value);
        }

        protected void Remove(Transceiver value)
        {
            List.Remove(value);
        }

        public TRXCommands Commands
        {
            get
            {
                return moCommands;
            }
            set
            {
                moCommands = value;
            }
        }

        /// <summary>
        /// Returns one response for a broadcast, or one per transceiver in list order for an
        /// addressed command; with an empty list and no broadcast the result is empty.
        /// </summary>
        public List<TRXResponse> SendCommand(TRXCommand cmd)
        {
            List<TRXResponse> moColl = new List<TRXResponse>();
            CommPackets.BSResponseFrame ResponseFrame;
            TRXResponse Response;
            if (cmd.Broadcast)
            {
                ResponseFrame = moCommands.SendCommand(cmd);
                Response = new TRXResponse();
                if (ResponseFrame != null)
                {
                    Response.Exception = ResponseFrame.Exception;
                    Response.DataBytes = ResponseFrame.DataBytes;
                }
                else
                {
                    // A missing broadcast reply becomes exception code 255 with one zero data
                    // byte, so callers still get exactly one entry.
                    Response.Exception = 255;
                    Response.DataBytes = new byte[1];
                }
                moColl.Add(Response);
            }
            else
            {
                foreach (Transceiver Trx in List)
                {
                    // The same cmd object is reused for every unit, and Transceiver.SendCommand
                    // stamps its own address into it, so after the loop cmd carries the last
                    // unit's address.
                    cmd.Broadcast = false;
                    Response = Trx.SendCommand(cmd);
                    if (Response != null)
                    {
                        moColl.Add(Response);
                    }
                    else
                    {
                        Response = new TRXResponse();
                        Response.Exception = 255;
                        Response.DataBytes = new byte[1];
                    }
                }//foreach
            }//if (cmd.Broadcast) Then
            return moColl;
        }

        /// <summary>
        /// Same boot sequence without progress reporting or cancellation.
        /// </summary>
        public bool Boot(string fileName)
        {
            return BootReportProgress(fileName, null, null);
        }

        public bool BootReportProgress(string fileName, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // Filled through ref by ReadHexFile and later handed to each transceiver's Go command.
            int lStartAddress = 0;
            // The current level is saved so it can be put back after the download loop, on
            // cancel and on failure.
            System.Diagnostics.SourceLevels lOldLevel = InfraStructureUtility.MyTrace.Trace.Switch.Level;
            try
            {
                InfraStructureUtility.MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Booting TRX:es");
                //' Get data from hex file
                ArrayList lDataFile = InfraStructureUtility.Utility.ReadHexFile(fileName, ref lStartAddress);
                // ' First get a time-out at 2000 ms for RAM test and erasing
                Commands.BSCommands.CommandQueue.Timeout = 2000;
                if (worker != null)
                {
                    worker.ReportProgress(0, "Testing RAM");
                }
                // ' Check RAM at 32k + 4k + 4k + 4k + 4k + 4k + 4k => 64383
                Commands.RamTest(32768, 64383);
                System.Threading.Thread.Sleep(500);
                if (worker != null)
                {
                    worker.ReportProgress(0, "Erase RAM contents");
                }
                // ' Erase application RAM.
                Commands.FillMem(32768, 64383, 0);
                // ' Give erasing some time:
                System.Threading.Thread.Sleep(500);
                // ' The time-out will be lowered to 500 ms
                Commands.BSCommands.CommandQueue.Timeout = 500;
                //' Lower the trace level to Error during the download.
                InfraStructureUtility.MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Warning, 1, "Minimizing trace output during TRXC boot");
                InfraStructureUtility.MyTrace.Trace.Flush();
                // Flushing first writes out the warning above before the switch starts dropping
                // anything below Error.
                InfraStructureUtility.MyTrace.Trace.Switch.Level = System.Diagnostics.SourceLevels.Error;
                // ' Write data
                double lNrOfLines = lDataFile.Count;
                // The counters are doubles so lPos / lNrOfLines divides without truncation; an
                // empty file skips the loop, so no division by zero happens.
                double lPos = 0;
                int lByteCount = 0;
                foreach (ArrayList line in lDataFile)
                {
                    // ' get data lines skipping address and length bytes
                    byte[] lData = new byte[line.Count - 1];
                    int i;
                    for (i = 0; i < line.Count - 1; i++)
                        lData[i] = Microsoft.VisualBasic.CompilerServices.Conversions.ToByte(line[1 + i]);
                    // Each hex line holds its load address at index 0, followed by the data bytes.
                    int lAddress = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(line[0]);
                    // ' Write address
                    Commands.WriteMem(TRX_MEM_TYPE.TRX_MEM_RAM, lAddress, lData);
                    lPos += 1;
                    lByteCount += line.Count - 1;
                    if (worker != null)
                    {
                        worker.ReportProgress((int)System.Math.Round(lPos / lNrOfLines * 100), "Downloading Application:" + Microsoft.VisualBasic.Strings.Format(lByteCount, "00000") + " bytes written");
                        if (worker.CancellationPending)
                        {
                            // e must be non-null whenever worker is; the cancel path restores the
                            // trace level but leaves the queue time-out at 500 ms.
                            e.Cancel = true;
                            InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                            return false;
                        }
                    }
                }//foreach
                 //' Return the trace level to level before loop
                InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                // ' Restore time-out to original 2000 ms.
                Commands.BSCommands.CommandQueue.Timeout = 2000;
                //' Give HW time to breath.
                System.Threading.Thread.Sleep(1000);
                // ' Send GO command 
                foreach (Transceiver trx in List)
                {
                    trx.Commmands.Go(lStartAddress);
                }
                // ' Restore original time-out
                Commands.BSCommands.CommandQueue.Timeout = 500;
            }
            catch (System.Exception ex)
            {
                // Any failure from reading the file up to Go ends here; only the trace level is
                // put back, so the queue time-out keeps the value it had at the failing step.
                InfraStructureUtility.MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "Boot failed, exception=" + ex.Message);
                InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                return false;
            }
            return true;
        }
    }
}
