/*
 * Calibrates the transceivers ticked in the main form's 32 TRX check boxes on a connected base
 * station, in batches of at most 12. Start copies the selection, disables the controls except the
 * one for the current mode, and runs a BackgroundWorker. That worker's DoWork builds each batch's
 * TX mask, sends it with SetTxMask, then runs CalibrateTrx on that batch. Progress and status text
 * reach the UI through ProgressChanged, and RunWorkerCompleted passes the outcome to
 * TrxCalibrationCompleted, which logs it, restores the application state and may chain into the
 * false-ack or IR link test. Errors on the worker are stored in mException instead of being
 * thrown, so the completion handler can report them.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RENRIREN
{
	public class Calibrate
	{
		private InfraStructureComponent.BaseStation mBasestation;
		/// <summary>
		/// One flag per port 0 to 31, filled by Start before the worker runs and read by DoWork.
		/// </summary>
		private bool[] mSelectedTrx;
		/// <summary>
		/// The mask last sent by SetTxMask; CalibrateTrx reads it back to list the ports of the
		/// current batch, so SetTxMask must run first.
		/// </summary>
		private InfraStructureCmdRsp.BSIrTxMask mTxMask;
		/// <summary>
		/// Set only by Cancel; RunWorkerCompleted checks it after mException, so an error during a
		/// cancelled run is still reported as an exception.
		/// </summary>
		private bool mCancelled = false;
		private Exception mException = null;

		private System.ComponentModel.BackgroundWorker _mWorker;

		private System.ComponentModel.BackgroundWorker mWorker
		{
			get
			{
				return this._mWorker;
			}
			// The setter moves the three handlers from the old worker to the new one; removal
			// works with freshly created delegates because delegates compare equal when they name
			// the same target and method. Synchronized keeps two assignments from interleaving.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(mWorker_DoWork);
				ProgressChangedEventHandler progressChangedHandler = new ProgressChangedEventHandler(ProgressChanged);
				RunWorkerCompletedEventHandler completedHandler = new RunWorkerCompletedEventHandler(RunWorkerCompleted);
				if (this._mWorker != null)
				{
					this._mWorker.DoWork -= doWorkHandler;
					this._mWorker.ProgressChanged -= progressChangedHandler;
					this._mWorker.RunWorkerCompleted -= completedHandler;
				}

				this._mWorker = value;
				if (this._mWorker != null)
				{
					this._mWorker.DoWork += doWorkHandler;
					this._mWorker.ProgressChanged += progressChangedHandler;
					this._mWorker.RunWorkerCompleted += completedHandler;
				}
			}
		}

		public Calibrate(ref InfraStructureComponent.BaseStation bs)
		{

			mBasestation = bs;
			mCancelled = false;

		}

		public void Start()
		{
			bool anyTrxSelected = false;

			bool[] SEL_TRX = new bool[32];
			try
			{
				// Transfer selected TRX to internal array
				for (int i = 0; i <= 31; i++)
				{
					// The check boxes are read here on the calling thread; the worker uses only
					// this copy.
					SEL_TRX[i] = My.MyProject.Forms.frmMain.cbTrx[i].Checked;
					if (SEL_TRX[i])
						anyTrxSelected = true;
				}
				mSelectedTrx = SEL_TRX;

				// Start test
				Common.DisableControls();
				// All controls were just disabled; this re-enables the single control belonging to
				// the running mode: FAT, IR link test or plain calibration.
				if (Common.mStatus == Common.App_Status.FAT_AUTOCALIBRATION_RUNNING)
				{
					My.MyProject.Forms.frmMain.gbFalseAckTest.Enabled = true;
				}
				else if (Common.mStatus == Common.App_Status.IRLT_AUTOCALIBRATION_RUNNING)
				{
					Common.mIrLinkTestForm.gbIrLinkTest.Enabled = true;
				}
				else
				{
					My.MyProject.Forms.frmMain.btnCalibrate.Enabled = true;
				}
				Common.AppendStatusDelimiter();

				// Any ports?
				if (anyTrxSelected)
				{

					// Disable RX mask
					Common.mInfra.DisableRxMask();

					// Start calibration
					Common.SetProgressValue(0, 100);
					this.mWorker = new BackgroundWorker();
					this.mWorker.WorkerReportsProgress = true;
					this.mWorker.WorkerSupportsCancellation = true;
					this.mWorker.RunWorkerAsync();
				}
				else
				{
					// Thrown so the no-selection case takes the same catch as any other failure:
					// completion with disconnect false, a message box and a failure line in the
					// status.
					throw new Exception("No TRX selected.");
				}
			}
			catch (Exception ex)
			{
				// With disconnect false the connection is kept, and TrxCalibrationCompleted ends
				// by setting the connected state and READY.
				TrxCalibrationCompleted(Common.Test_Status.EXCEPTION, ex.Message, false);
				Interaction.MsgBox(ex.Message, Constants.vbExclamation);
				Common.AppendStatus("TRX Calibration failed...", false);
			}
		}
		public void Cancel()
		{
			try
			{
				mCancelled = true;
				// CancelAsync only raises CancellationPending; the loops poll it between steps, so
				// a running wakeup stops within about 100 ms but the restore steps in CalibrateTrx
				// still run.
				mWorker.CancelAsync();
			}
			catch (Exception ex)
			{
				Common.AppendStatus("TRX calibration exception: " + ex.Message, true);
			}
		}
		private void mWorker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			CommPackets.GenericDisplayPacket GD = new CommPackets.GenericDisplayPacket();
			// All 128 entries start true and each selected port's entry is cleared, so cleared
			// entries mark the TRX in the batch; entries 32 to 127 are never cleared.
			System.Collections.BitArray batchMask = new System.Collections.BitArray(128, true);
			try
			{
				// Init packet
				GD.Protocol = 128;
				GD.IDData = new byte[] {
					238,
					172,
					212,
					49
				};
				GD.PLCommand = 60;
				GD.PLLen = 255;
				GD.set_PLXfield(0, 0);
				GD.set_PLXfield(1, 0);

				// Loop through selected TRX
				int batchCount = 0;
				for (int i = 0; i <= 31; i++)
				{
					if (mSelectedTrx[i])
					{
						batchMask[i] = false;
						batchCount++;
						// Example with ports 1 to 15 ticked: indexes 0 to 11 form the first batch,
						// sent as soon as the twelfth is cleared; the mask is then renewed, and
						// indexes 12 to 14 go out after the loop.
						if (batchCount == 12)
						{
							SetTxMask(batchMask);
							CalibrateTrx();
							batchCount = 0;
							batchMask = new System.Collections.BitArray(128, true);
						}
					}
					if (mWorker.CancellationPending)
					{
						break;
					}
				}
				// Sends the last partial batch unless cancelled; when the selection count is a
				// multiple of 12, batchCount is already 0 here.
				if (batchCount > 0 & !mWorker.CancellationPending)
				{
					SetTxMask(batchMask);
					CalibrateTrx();
				}
			}
			catch (Exception ex)
			{
				// Stored for RunWorkerCompleted, which reports it and disconnects; DoWork returns
				// right after, so CancelAsync here only sets the flag.
				mException = ex;
				mWorker.CancelAsync();
			}
		}
		private void SetTxMask(System.Collections.BitArray _mask)
		{
			// Set mask
			mTxMask = new InfraStructureCmdRsp.BSIrTxMask();
			mTxMask.Enable = _mask;
			CommPackets.BSResponseFrame rsp = mBasestation.SendCommand(mTxMask);
			System.Threading.Thread.Sleep(100);
			// A nonzero response code throws, which ends DoWork through its catch and skips all
			// remaining batches.
			if (rsp.Exception != 0)
			{
				throw new Exception("TRX calibrate thread exception: " + Conversions.ToString(rsp.Exception));
			}
		}
		private void CalibrateTrx()
		{
			InfraStructureComponent.PpmProtValueBS BsProt = InfraStructureComponent.BaseStationParameters.DefaultD1Protocol;
			InfraStructureComponent.PpmProtValueTRX TrxProt = InfraStructureComponent.TrxParameters.DefaultD1Protocol;
			// The original scTx2Tx values are kept so they can be written back after the wakeup
			// run.
			byte OrigBsScTx2Tx = BsProt.plPar.scTx2Tx;
			byte OrigTrxScTx2Tx = TrxProt.plPar.scTx2Tx;
			// Init packet
			CommPackets.GenericDisplayPacket GD = new CommPackets.GenericDisplayPacket();
			GD.Protocol = 128;
			GD.IDData = new byte[] {
					238,
					172,
					212,
					49
				};
			GD.PLCommand = 60;
			GD.PLLen = 255;
			GD.set_PLXfield(0, 0);
			GD.set_PLXfield(1, 0);

			string ports = "";
			int count = 0;
			for (int i = 0; i <= 31; i++)
			{
				// Lists the ports with a cleared mask entry, 1-based: indexes 0, 1 and 4 give "1,
				// 2, 5" once the trailing ", " is cut. The cut needs at least one cleared entry,
				// which DoWork ensures by sending a batch only when batchCount is 1 or more.
				if (!mTxMask[i])
				{
					ports = ports + Conversions.ToString(i + 1) + ", ";
					count++;
				}
			}
			ports = ports.Substring(0, ports.Length - 2);
			string status = null;
			if (count == 1)
			{
				status = "Calibrating TRX on port: " + ports;
			}
			else
			{
				status = "Calibrating TRX on ports: " + ports;
			}
			Common.AppendStatus(status, true);
			// ProgressChanged logs only non-empty strings, so later calls that pass "" just move
			// the bar.
			mWorker.ReportProgress(0, new[] {
				status
			});

			// Set Tx2Tx scan to max
			BsProt.plPar.scTx2Tx = 91;
			TrxProt.plPar.scTx2Tx = 91;
			mBasestation.Parameters.PpmProt = BsProt;
			mBasestation.Transceivers.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_PROT, TrxProt.AsByteBuffer);
			mBasestation.Transceivers.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_CMD, new byte[] { 6 });

			// Start radio test
			mBasestation.Commands.IRWakeupStart(GD);

			// Ninety-nine steps of 100 ms keep the wakeup running for about 10 seconds while the
			// bar goes from 1 to 99. Cancelling breaks out early but still reaches IRWakeupStop
			// and the restore.
			for (int i = 1; i <= 99; i++)
			{
				mWorker.ReportProgress(i, new[] {
					""
				});
				System.Threading.Thread.Sleep(100);
				if (mWorker.CancellationPending)
				{
					break;
				}
			}
			mBasestation.Commands.IRWakeupStop(GD);

			// Restore Tx2Tx scan
			BsProt.plPar.scTx2Tx = OrigBsScTx2Tx;
			TrxProt.plPar.scTx2Tx = OrigTrxScTx2Tx;
			mBasestation.Parameters.PpmProt = BsProt;
			// For BSE32, BSE3 and BSE32L types the separate PpmProtBsE32 parameter is also set, to
			// DefaultPP16Protocol and not to a saved value.
			if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32 | mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3 | mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L)
				mBasestation.Parameters.PpmProtBsE32 = InfraStructureComponent.BaseStationParameters.DefaultPP16Protocol;
			mBasestation.Transceivers.Commands.SetParam(InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_PROT, TrxProt.AsByteBuffer);
			mWorker.ReportProgress(100, new[] {
				""
			});
			System.Windows.Forms.Application.DoEvents();

			System.Threading.Thread.Sleep(100);
			System.Windows.Forms.Application.DoEvents();

			// After 100 the bar is reset to 0 for the next batch.
			mWorker.ReportProgress(0, new[] {
				""
			});
		}
		private void ProgressChanged(System.Object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			Common.SetProgressValue(e.ProgressPercentage, 100);
			// UserState is a one-string array from CalibrateTrx; an empty string only moves the
			// bar.
			if (Operators.CompareString(Convert.ToString(((string[])e.UserState)[0]), "", false) != 0)
			{
				Common.AppendStatus(Convert.ToString(((string[])e.UserState)[0]), true);
				// During a FAT auto-calibration each status line is also added to the FAT list
				// view, time-stamped to the millisecond.
				if (Common.mStatus == Common.App_Status.FAT_AUTOCALIBRATION_RUNNING)
				{
					ListViewItem logItem = new ListViewItem(DateAndTime.Now.ToLongTimeString() + "." + DateAndTime.Now.Millisecond.ToString("000"), 0);
					logItem.SubItems.Add(Convert.ToString(((string[])e.UserState)[0]));
					My.MyProject.Forms.frmMain.lvFAT.Items.Add(logItem);
				}
			}
			System.Windows.Forms.Application.DoEvents();
		}
		private void RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// An error takes precedence over cancellation, and only worker errors pass disconnect
			// true.
			if (mException != null)
			{
				TrxCalibrationCompleted(Common.Test_Status.EXCEPTION, mException.Message, true);
			}
			else if (mCancelled)
			{
				TrxCalibrationCompleted(Common.Test_Status.CANCELLED);
			}
			else
			{
				TrxCalibrationCompleted(Common.Test_Status.OK);
			}
		}
		private void TrxCalibrationCompleted(Common.Test_Status reason, string ex = "", bool disconnect = false)
		{
			// Runs for every outcome, before the reason is checked.
			if (Common.mStatus == Common.App_Status.IRLT_AUTOCALIBRATION_RUNNING && My.MyProject.Forms.frmMain.IRLTE5ToolStripMenuItem.Checked)
			{
				Common.mIrLinkTestForm.AddIRLTUbarcodes();
			}

			if (reason == Common.Test_Status.EXCEPTION)
			{
				// With disconnect the connection is dropped, the state becomes READY and the
				// method returns early, skipping SetConnectedState. The message box is suppressed
				// under FORCE_DISCONNECT.
				if (disconnect)
				{
					if (Common.mInfra != null)
					{
						Common.mInfra.Disconnect();
						Common.mInfra = null;
						Common.AppendStatus("TRX calibration thread stopped with exception: " + ex, true);
						Common.SetDisconnectedState();
					}
					if (!(Common.mStatus == Common.App_Status.FORCE_DISCONNECT))
						Interaction.MsgBox("TRX calibration thread stopped with exception: " + ex, Constants.vbCritical);
					Common.mStatus = Common.App_Status.READY;
					return;
				}
				else
				{
					Common.AppendStatus("TRX calibration thread stopped with exception: " + ex, true);
				}
			}
			else if (reason == Common.Test_Status.CANCELLED)
			{
				Common.AppendStatus("Calibration cancelled...", true);
			}
			else
			{
				My.MyProject.Forms.frmMain.StatusBar.Text = "Reading transceiver parameters...";
				// Reads the check boxes again rather than mSelectedTrx, so parameters are read for
				// the ports ticked at completion.
				for (int i = 0; i <= 31; i++)
				{
					if (My.MyProject.Forms.frmMain.cbTrx[i].Checked)
						Common.mInfra.ReadTRXparams(0, i);
				}
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Calibration completed...", true);

				// Start false ack test?
				if (Common.mStatus == Common.App_Status.FAT_AUTOCALIBRATION_RUNNING)
				{
					My.MyProject.Forms.frmMain.btnFalseAckTest.Text = "Cancel test";
					Common.mStatus = Common.App_Status.FAT_RUNNING;
					modFAT.StartFalseAckTest();
				}
				// Start IRLink test?
				else if (Common.mStatus == Common.App_Status.IRLT_AUTOCALIBRATION_RUNNING)
				{
					Common.mIrLinkTestForm.btnIrLinkTest.Text = "Stop test";
					Common.mStatus = Common.App_Status.IRLT_RUNNING;
					Common.mIrLinkTestForm.StartIrLinkTest();
				}
			}

			// Reached after non-disconnect errors, cancellation and success, unless a chained test
			// is now running.
			if (Common.mStatus != Common.App_Status.FAT_RUNNING & Common.mStatus != Common.App_Status.IRLT_RUNNING)
			{
				Common.SetConnectedState();
				Common.mStatus = Common.App_Status.READY;
			}
		}
	}
}
