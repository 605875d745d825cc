/*
 * Keeps a list of Transceiver objects that share one TRXCommands channel and runs group operations
 * on them: broadcast or per-unit commands, hex-file boot, and IR recalibration. RecalibrateAll
 * works together with a BaseStation. It temporarily changes one protocol field on the base station
 * and on the transceivers. It then wakes the transceivers in groups of up to four, and finally
 * writes the saved field back to both.
 */
using System.Collections;
using InfraStructureCmdRsp;
using System.Collections.Generic;

namespace InfraStructureComponent
{
    public class TransceiverCollection : CollectionBase
    {
        /// <summary>
        /// Shared channel used for broadcasts, the boot steps and the recalibration parameter
        /// writes; it must be assigned before any of those run.
        /// </summary>
        private InfraStructureCmdRsp.TRXCommands moCommands;

        public Transceiver this[int index]
        {
            get { return (Transceiver)List[index]; }
            protected set { List[index] = value; }
        }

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

        public InfraStructureCmdRsp.TRXCommands Commands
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
        /// For addressed commands, results follow List order; a broadcast yields exactly one entry
        /// whether or not a frame came back.
        /// </summary>
        public List<InfraStructureCmdRsp.TRXResponse> SendCommand(InfraStructureCmdRsp.TRXCommand cmd)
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
                    // A null frame is reported as exception 255 with one zero byte.
                    Response.Exception = 255;
                    Response.DataBytes = new byte[1];
                }
                moColl.Add(Response);
            }
            else
            {
                foreach (Transceiver Trx  in List)
                {
                    // Broadcast is forced off on the shared cmd, and each Transceiver.SendCommand
                    // rewrites its Address, so these fields change on every pass.
                    cmd.Broadcast = false;
                    Response = Trx.SendCommand(cmd);
                    if (!ReferenceEquals(Response, null))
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
        /// Runs the boot with no progress reports and no cancellation.
        /// </summary>
        public bool Boot(string fileName)
        {
             return BootReportProgress(fileName, null, null);
        }

         public bool BootReportProgress(string fileName, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
         {
            // ReadHexFile sets this through ref; it becomes the Go target for every unit.
            int lStartAddress = 0;
            // The current level is saved so it can be put back after the download loop, on
            // cancel and on failure.
            System.Diagnostics.SourceLevels lOldLevel = InfraStructureUtility.MyTrace.Trace.Switch.Level;
            try
            {
                InfraStructureUtility.MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "Booting TRX:es");
                //' Get data from hex file
                System.Collections.ArrayList lDataFile = InfraStructureUtility.Utility.ReadHexFile(fileName, ref lStartAddress);
                // ' First get a time-out at 2000 ms for RAM test and erasing
                Commands.BSCommands.CommandQueue.Timeout = 2000;
                if (!ReferenceEquals(worker, null))
                {
                    worker.ReportProgress(0, "Testing RAM");
                }
                // ' Check RAM at 32k + 4k + 4k + 4k + 4k + 4k + 4k => 64383
                Commands.RamTest(32768, 64383);
                System.Threading.Thread.Sleep(500);
                if (!ReferenceEquals(worker, null))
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
                // Flushes queued trace output before the level drops.
                InfraStructureUtility.MyTrace.Trace.Flush();
                InfraStructureUtility.MyTrace.Trace.Switch.Level = System.Diagnostics.SourceLevels.Error;
                // ' Write data
                double lNrOfLines = lDataFile.Count;
                // Example: after 5 of 20 lines the progress report is Math.Round(5 / 20 * 100) =
                // 25 percent.
                double lPos = 0;
                int lByteCount = 0;
                 foreach (System.Collections.ArrayList line in lDataFile)
                 {
                    // ' get data lines skipping address and length bytes
                    byte[] lData = new byte[line.Count - 1];
                    int i;
                    for (i = 0; i < line.Count - 1; i++)
                        lData[i] = Microsoft.VisualBasic.CompilerServices.Conversions.ToByte(line[1 + i]);
                    // Element 0 of each parsed line is the load address; elements 1 to Count-1 are
                    // converted into data bytes.
                    int lAddress = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(line[0]);
                    // ' Write address
                    Commands.WriteMem(InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_RAM, lAddress, lData);
                    lPos += 1;
                    lByteCount += line.Count - 1;
                    if (!ReferenceEquals(worker, null))
                    {
                        worker.ReportProgress((int)System.Math.Round(lPos / lNrOfLines * 100), "Downloading Application:" + Microsoft.VisualBasic.Strings.Format(lByteCount, "00000") + " bytes written");
                        if (worker.CancellationPending)
                        {
                            // Requires e whenever worker is given; returns before any Go command
                            // is sent, with the time-out left at 500 ms.
                            e.Cancel = true;
                            InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                            return false;
                        }
                    }
                 }//foreach
                // ' Return the trace level to level before loop
                InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                // ' Restore time-out to original 2000 ms.
                Commands.BSCommands.CommandQueue.Timeout = 2000;
                //' Give HW time to breath. 
                System.Threading.Thread.Sleep(1000);
                // ' Send GO command 
                foreach (Transceiver trx  in List)
                {
                    // Go goes through each unit's own Commmands rather than the shared channel, so
                    // every unit must have that channel set.
                    trx.Commmands.Go(lStartAddress);
                }
                // ' Restore original time-out
                Commands.BSCommands.CommandQueue.Timeout = 500;
            }
            catch (System.Exception ex)
            {
                // A failure at any step lands here and returns false; the queue time-out is not
                // reset on this path.
                InfraStructureUtility.MyTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "Boot failed, exception=" + ex.Message);
                InfraStructureUtility.MyTrace.Trace.Switch.Level = lOldLevel;
                return false;
            }
            return true;
         }

        /// <summary>
        /// Recalibrates every unit by IR wake-up in groups of up to four and returns false when it
        /// completes; exceptions from the commands propagate out.
        /// </summary>
        public bool RecalibrateAll(CommPackets.GenericDisplayPacket calibPacket, BaseStation bs)
        {
            int i = 0;
            PpmProtValueBS bsProt = InfraStructureComponent.BaseStationParameters.DefaultD1Protocol;
            PpmProtValueTRX trxProt = TrxParameters.DefaultD1Protocol;
            // The original scTx2Tx values are kept so both protocols can be written back after the
            // last group.
            byte savedBsScTx2Tx = bsProt.plPar.scTx2Tx;
            byte savedTrxScTx2Tx = trxProt.plPar.scTx2Tx;
            int noOfUnits = List.Count;
            // Both protocols get 91 for the calibration run: the base station through its
            // parameters, the transceivers through one SetParam on the shared channel.
            bsProt.plPar.scTx2Tx = 91;
            trxProt.plPar.scTx2Tx = 91;
            bs.Parameters.PpmProt = bsProt;
            this.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_PROT, trxProt.AsByteBuffer);
            // i walks List across all groups, so each group is the next consecutive slice.
            // Example: 10 units give groups of 4, 4 and 2, with three 9 s waits. With an empty
            // list, the do-while still runs one pass with an empty mask.
            do
            {
                int noOfBeam;
                if (noOfUnits > 4)
                {
                    noOfBeam = 4;
                }
                else
                {
                    noOfBeam = noOfUnits;
                }

                int[] mask = new int[noOfBeam];
                for (int j = 0; j < noOfBeam; j++)
                {
                    Transceiver unit = (Transceiver)this.List[i];
                    // The mask holds full address bytes, port and cable bits included.
                    mask[j] = unit.Address;
                    i++;
                }

                // IS2 base stations get only a transmit mask; every other generation gets the same
                // mask for both transmit and receive.
                if (bs.Generation == eBSGENERATION.IS2)
                {
                    this.Commands.BSCommands.TxMask(mask);
                }
                else
                {
                    this.Commands.BSCommands.TxMask(mask);
                    this.Commands.BSCommands.RxMask(mask);
                }
                this.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_CMD, new byte[] { 6 });
                this.Commands.BSCommands.IRWakeupStart(calibPacket, -1);
                //' Stop wakeup after offset is calculated
                System.Threading.Thread.Sleep(9000);
                this.Commands.BSCommands.IRWakeupStop(calibPacket);
                // The loop ends once every unit has been in a group; noOfBeam never exceeds the
                // number of units remaining.
                noOfUnits = noOfUnits - noOfBeam;
            } while (noOfUnits > 0);
            bsProt.plPar.scTx2Tx = savedBsScTx2Tx;
            trxProt.plPar.scTx2Tx = savedTrxScTx2Tx;
            bs.Parameters.PpmProt = bsProt;
            // For these base station types, the E32 protocol is also set to the default PP16
            // protocol.
            if (bs.Type == eBSTYPE.BSE32 | bs.Type == eBSTYPE.BSE3 | bs.Type == eBSTYPE.BSE32L | bs.Type == eBSTYPE.CALLISTO)
            {
                bs.Parameters.PpmProtBsE32 = BaseStationParameters.DefaultPP16Protocol;
            }

            this.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_PROT, trxProt.AsByteBuffer);

            return false;
        }
    }
}
