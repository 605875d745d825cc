/*
 * Runs an IR link test against a base station and records the result in a report log. The button
 * handler starts a calibration, cancels it, or stops a running test, depending on the button
 * caption. StartIrLinkTest checks the TRX selection, resets the displays and creates the log, then
 * calls Run, which builds the test labels and starts a BackgroundWorker. On the worker thread,
 * mWorker_DoWork sends wakeup frames and then cycles frames through the labels; FrameCounter and
 * Acked decode the replies and report progress to ProgressChanged. RunWorkerCompleted fills in the
 * log per TRX and calls IrLinkTestCompleted, which adds the log to the report and restores the
 * application state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommPackets;
using InfraStructureComponent;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PDFReport;
using PDFReport.IRLT;

namespace RENRIREN
{
	public partial class IrLinkTestOuthouse
	{
		
		/// <summary>
		/// Log for the current run: created in StartIrLinkTest, filled in by Run and
		/// RunWorkerCompleted, then handed to the report and cleared in IrLinkTestCompleted.
		/// </summary>
		private FENLEVEL_IRLTLog mIrltLog = null;

		/// <summary>
		/// A selected TRX with fewer acks than this is marked NotEnoughFrames, and so is the whole
		/// log; for example 24 acks fails and 25 passes.
		/// </summary>
		private const int MIN_ACKS_TO_RECEIVE = 25;

		/// <summary>
		/// Does nothing unless frmMain reports a connection. Otherwise it acts on the button
		/// caption: "Start test" starts a calibration, "Cancel calibration" cancels it, and any
		/// other caption stops the running link test.
		/// </summary>
		private void btnIrLinkTest_Click(object sender, System.EventArgs e)
		{
			if ( My.MyProject.Forms.frmMain.CheckConnection() )
			{
				if ( btnIrLinkTest.Text == "Start test")
				{
					if ( My.MyProject.Forms.frmMain.IRLTE5ToolStripMenuItem.Checked == true )
					{
						btnEditTestLabels.Enabled = false;
					}

					Common.mStatus = Common.App_Status.IRLT_AUTOCALIBRATION_RUNNING;
					btnIrLinkTest.Text = "Cancel calibration";
					// Calibrate takes the base station by ref, so the value is written back to
					// Common.mInfra in case the constructor replaced it.
					InfraStructureComponent.BaseStation basestation = Common.mInfra.mBasestation;
					Calibrate calibrate = new Calibrate(ref basestation);
					Common.mInfra.mBasestation = basestation;
					Common.mCalibrate = calibrate;
					Common.mCalibrate.Start();
				}
				else if ( btnIrLinkTest.Text == "Cancel calibration")
				{
					Common.AppendStatus("Cancelling IR link test...", true);
					// This only asks the calibration to cancel; the form state is not reset here.
					Common.mCalibrate.Cancel();
				}
				else
				{
					Common.AppendStatus("Stopping IR link test...", true);
					StopIrLinkTest();
				}
			}
		}
		private void btnEditTestLabels_Click(object sender, System.EventArgs e)
		{
			// Type 1536 matches the TestLabel_1536 objects that AddIRLTUbarcodes builds from the
			// batch, and the batch is capped at 10 labels; the list is rebuilt once the dialog
			// closes.
			My.MyProject.Forms.frmMain.mBatch.PlType = 1536;
			My.MyProject.Forms.frmMain.mBatch.MaxBatchSize = 10;
			My.MyProject.Forms.frmMain.mBatch.ShowDialog();
			AddIRLTUbarcodes();
		}

		/// <summary>
		/// Labels that the worker cycles through; replaced by AddIRLTUbarcodes, or by Run when not
		/// in E5 mode.
		/// </summary>
		private List<TestLabelBase> mTestLabels;
		private InfraStructureComponent.BaseStation mBasestation;
		/// <summary>
		/// A bit is false for each selected port and true for each excluded port; Run and
		/// RunWorkerCompleted read only bits 0 to 31.
		/// </summary>
		private BitArray mTxMask;
		private void cbIrltAckStrenght_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set on the UI thread; the worker reads it the next time it builds a data frame.
			mShowAckStrength = cbIrltAckStrenght.Checked;
		}

		public void StartIrLinkTest()
		{
			bool lvalStarted = true;
			// All 128 bits start true and only the first 32 are cleared from the checkboxes; for
			// example, checking boxes 0 and 5 clears bits 0 and 5 and leaves the rest true.
			BitArray lvalTxMask = new BitArray(128, true);
			int i;
			bool lvalChecked;
			int lvalChecked_count = 0; //Number of TRX's that are checked

			try
			{
				Common.SetProgressValue(0, 100);

				for ( i = 0; i <= 31; i++ )
				{
					lvalTxMask[i] = !My.MyProject.Forms.frmMain.cbTrx[i].Checked;
					lvalChecked = My.MyProject.Forms.frmMain.cbTrx[i].Checked;
					if ( lvalChecked == true )
					{
						lvalChecked_count++;
					}
				}

				mTxMask = lvalTxMask;

				// Requiring at least one selected port also lets Run trim the trailing separator
				// from a port list that can't be empty.
				if ( lvalChecked_count == 0 )
				{
					throw (new Exception("No TRX selected."));
				}
				else if ( lvalChecked_count > 12 )
				{
					throw (new Exception("Max. 12 TRX's can be selected."));
				}

				// Disables the controls across the application, then re-enables this group so its
				// button can still cancel or stop the test.
				Common.DisableControls();
				gbIrLinkTest.Enabled = true;
				btnEditTestLabels.Enabled = false;

				txtIRLframesSent.Text = "0";
				txtIRLackStrength.Text = "";
				txtIRLtrxStrongest.Text = "";
				txtIRLtrxAckCount.Text = "0";
				// The menu items are checked in order, and the first checked one sets the mode; if
				// none is checked, ProtocolSendMode is left as it was.
				if ( My.MyProject.Forms.frmMain.PPM4ToolStripMenuItem.Checked == true )
				{
					Common.AppendStatus("IR Link test running in PP4 mode...", true);
					Common.mInfra.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP4;
				}
				else if ( My.MyProject.Forms.frmMain.PPM16ToolStripMenuItem.Checked == true )
				{
					Common.AppendStatus("IR Link test running in PP16 mode...", true);
					Common.mInfra.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP16;
				}
				else if ( My.MyProject.Forms.frmMain.MCMIToolStripMenuItem.Checked == true )
				{
					Common.AppendStatus("IR Link test running in MCMI mode...", true);
					Common.mInfra.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.MCMI;
				}
				if ( mIrltLog != null )
				{
					mIrltLog = null;
				}
				mIrltLog = new PDFReport.IRLT.FENLEVEL_IRLTLog();
				// The combo index is zero-based, so the first subcell is logged as 1, and no
				// selection (-1) logs 0.
				mIrltLog.Subcell = My.MyProject.Forms.frmMain.ComboBoxSubcell.SelectedIndex + 1;

				Common.mInfra.DisableRxMask();
				Common.mInfra.SetTxMask(lvalTxMask);

				// Cached so the worker thread uses the same base station that the masks were
				// applied to.
				mBasestation = Common.mInfra.mBasestation;
				mShowAckStrength = cbIrltAckStrenght.Checked;

				// Run only starts the worker and returns at once; the timeout timer is enabled
				// afterwards and turned off again in IrLinkTestCompleted.
				Run();

				My.MyProject.Forms.frmMain.testTimeoutTimer.Enabled = true;

			}
			catch (Exception exc)
			{
				// Completes with disconnect false, so the connection is kept and the state is set
				// back to connected and READY before the message box appears.
				IrLinkTestCompleted(Common.Test_Status.EXCEPTION, exc.Message);
				Interaction.MsgBox(exc.Message, MsgBoxStyle.Exclamation, null);
				Common.AppendStatus("IR linkt test failed...", false);
			}
		}

		public void StopIrLinkTest()
		{
			try
			{
				// Any exception from Cancel, for example when no worker has been created yet, goes
				// to the status log and is not passed on.
				Cancel();
			}
			catch (Exception exc)
			{
				Common.AppendStatus("IR link test exception: " + exc.Message, true);
			}
		}

		/// <summary>
		/// Shared end point for a normal finish, a failure and a worker exception. An exception
		/// with disconnect set tears down the infrastructure and returns without SetConnectedState;
		/// every other path ends connected and READY.
		/// </summary>
		public void IrLinkTestCompleted(Common.Test_Status reason, string ex = "", bool disconnect = false)
		{
			My.MyProject.Forms.frmMain.testTimeoutTimer.Enabled = false;

			// The log is added to the report before the status branches, so every completion is
			// recorded, even the disconnect path that returns early. A start refused before its log
			// was made adds none, and a log is added only once.
			if ( mIrltLog != null )
			{
				Common.mReport.AddIRLTreport(mIrltLog);
			}
			mIrltLog = null;

			// In E5 mode this rebuilds the label list from the batch, which re-enables the edit
			// button and sets the start button according to the batch size.
			if ( My.MyProject.Forms.frmMain.IRLTE5ToolStripMenuItem.Checked == true )
			{
				AddIRLTUbarcodes();
			}

			if ( reason == Common.Test_Status.FAILED )
			{
				Common.AppendStatus("IR link test failed...", true);
			}
			else if ( reason == Common.Test_Status.EXCEPTION )
			{
				if ( disconnect == true )
				{
					if ( Common.mInfra != null )
					{
						// Common.mInfra is cleared after Disconnect so the null check above skips
						// teardown on a later call.
						Common.mInfra.Disconnect();
						Common.mInfra = null;
						Common.AppendStatus("IR link test thread stopped with exception: " + ex, true);
						Common.SetDisconnectedState();
					}
					// A forced disconnect suppresses the message box; the status is reset to READY
					// in both cases.
					if ( Common.mStatus != Common.App_Status.FORCE_DISCONNECT )
					{
						Interaction.MsgBox("IR link test thread stopped with exception: " + ex, MsgBoxStyle.Critical, null);
					}
					Common.mStatus = Common.App_Status.READY;
					return;
				}
				else
				{
					Common.AppendStatus("IR link test thread stopped with exception: " + ex, true);
				}
			}
			else
			{
				Common.AppendStatus("IR link test stopped...", true);
			}
			Common.SetConnectedState();
			Common.mStatus = Common.App_Status.READY;
		}

		/// <summary>
		/// Rebuilds mTestLabels and the list view from the batch, numbering the rows from 1; for
		/// example, three barcodes give rows 1 to 3. The start button is enabled only if the batch
		/// has at least one entry.
		/// </summary>
		public void AddIRLTUbarcodes()
		{
			int i;

			try
			{
				btnEditTestLabels.Enabled = true;
				mTestLabels = new List<TestLabelBase>();
				lvTestLabels.Items.Clear();

				if ( My.MyProject.Forms.frmMain.mBatch.BatchSize > 0 )
				{
					for ( i = 0; i <= My.MyProject.Forms.frmMain.mBatch.BatchSize - 1; i++ )
					{
						mTestLabels.Add(new TestLabel_1536(My.MyProject.Forms.frmMain.mBatch.Batch[i]));
						lvTestLabels.Items.Add(new ListViewItem(new[] {(i+1).ToString(), My.MyProject.Forms.frmMain.mBatch.Batch[i]}));
					}
					btnIrLinkTest.Enabled = true;
				}
				else
				{
					btnIrLinkTest.Enabled = false;
				}
			}
			catch (Exception exc)
			{
				// On failure the list view is cleared and the start button is disabled, while
				// mTestLabels keeps whatever labels were added before the error.
				Interaction.MsgBox(exc.Message, MsgBoxStyle.OkOnly, null);
				lvTestLabels.Items.Clear();
				btnIrLinkTest.Enabled = false;
			}
		}

		/// <summary>
		/// The setter moves the three worker handlers from the old worker to the new one, so the
		/// fresh worker created by each Run is the only one wired to this form.
		/// </summary>
		private BackgroundWorker mWorker
		{
			get { return _mWorker; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.ComponentModel.DoWorkEventHandler doWorkHandler = mWorker_DoWork;
				System.ComponentModel.ProgressChangedEventHandler progressChangedHandler = ProgressChanged;
				System.ComponentModel.RunWorkerCompletedEventHandler completedHandler = RunWorkerCompleted;
				if (_mWorker != null) {
					_mWorker.DoWork -= doWorkHandler;
					_mWorker.ProgressChanged -= progressChangedHandler;
					_mWorker.RunWorkerCompleted -= completedHandler;
				}
				_mWorker = value;
				if (_mWorker != null) {
					_mWorker.DoWork += doWorkHandler;
					_mWorker.ProgressChanged += progressChangedHandler;
					_mWorker.RunWorkerCompleted += completedHandler;
				}
			}
		}

		private BackgroundWorker _mWorker;
		/// <summary>
		/// Counts every frame sent after wakeup; miTotalAckFramesSent counts only frames sent in
		/// the DataAck state, and miTotalAckResponses counts those that got at least one ack.
		/// </summary>
		private int miTotalFramesSent;
		private int miTotalAckFramesSent;
		private int miTotalAckResponses;
		/// <summary>
		/// Ack counts indexed by the 5-bit TRX id decoded from a reply, so the valid range is 0 to
		/// 31.
		/// </summary>
		private int[] miTrxAcks = new int[32];
		private int mFrameDelay;
		private bool mShowAckStrength;
		/// <summary>
		/// Set by the worker on failure and read in RunWorkerCompleted to pick the disconnect path.
		/// </summary>
		private Exception mException = null;

		private void Run()
		{
			try
			{
				// In E5 mode the barcodes are joined with a trailing space, for example "A B ".
				// Otherwise a single TestLabel_1204 is used and the log says "IRLTU".
				if ( My.MyProject.Forms.frmMain.IRLTE5ToolStripMenuItem.Checked == true )
				{
					mIrltLog.TestLabels = null;
					foreach (TestLabel_1536 lvalTestLabel in mTestLabels)
					{
						mIrltLog.TestLabels = mIrltLog.TestLabels + lvalTestLabel.Barcode + " ";
					}
				}
				else
				{
					mTestLabels = new List<TestLabelBase>();
					mTestLabels.Add(new TestLabel_1204());
					mIrltLog.TestLabels = "IRLTU";
				}

				mShowAckStrength = cbIrltAckStrenght.Checked;

				string lvalMsgPorts = "";
				int lvalPortCount = 0;
				// Builds a 1-based list of the selected ports; for example, cleared bits 0 and 5
				// give "1, 6" once the last ", " is removed.
				for ( int i = 0; i <= 31; i++ )
				{
					if ( mTxMask[i] == false )
					{
						lvalMsgPorts = lvalMsgPorts + (i+1) + ", ";
						lvalPortCount++;
					}
				}
				lvalMsgPorts = lvalMsgPorts.Substring(0, lvalMsgPorts.Length - 2);
				string lvalMsg;
				if ( lvalPortCount == 1 )
				{
					lvalMsg = "IR link test started on port: " + lvalMsgPorts;
				}
				else
				{
					lvalMsg = "IR link test started on ports: " + lvalMsgPorts;
				}

				mIrltLog.TestStarted = DateAndTime.Now;

				Common.AppendStatusDelimiter();
				Common.AppendStatus(lvalMsg, false);
				My.MyProject.Forms.frmMain.StatusBar.Text = "IR link test running";

				// Counters are reset before the worker starts because RunWorkerCompleted reads
				// them for the log.
				miTotalFramesSent = 0;
				miTotalAckFramesSent = 0;
				miTotalAckResponses = 0;
				miTrxAcks = new int[32];
				mException = null;

				mWorker = new BackgroundWorker();
				mWorker.WorkerReportsProgress = true;
				mWorker.WorkerSupportsCancellation = true;
				mWorker.RunWorkerAsync();
			}
			catch (Exception exc)
			{
				// The exception is re-created with only its message and caught by StartIrLinkTest.
				throw (new Exception(exc.Message));
			}
		}

		/// <summary>
		/// Runs on the worker thread: it sends wakeup frames with the first label's pad packet for
		/// about 3 seconds, then sends frames to the labels in turn until cancellation is
		/// requested.
		/// </summary>
		private void mWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			CommPackets.BSResponseFrame lFrame = null;
			int lTestIndex = 0;

			try
			{
				//*** WAKEUP
				mBasestation.Commands.IRWakeupStart(mTestLabels[0].PadPacket, -1);

				// Send wakeup for 3 seconds
				for ( int i = 1; i <= 30; i++ ) //30 ==> 100ms x 30 = 3 Seconds
				{
					// Each wakeup report is a 4-element array showing 0 frames and -1 for strength
					// and strongest TRX.
					mWorker.ReportProgress(50, new int[] {0, -1, 0, -1});
					System.Threading.Thread.Sleep(100);
				}

				//*** PERFORM IR LINKTEST
				while ( true )
				{
					// CompareTo returns -1 while now is earlier than LastTransmit plus
					// DataFrameInterval, so this polls every millisecond until the label is due.
					while ( Microsoft.VisualBasic.DateAndTime.Now.CompareTo(mTestLabels[lTestIndex].LastTransmit.AddMilliseconds(mTestLabels[lTestIndex].DataFrameInterval)) == -1 )
					{
						System.Threading.Thread.Sleep(1);
					}
					mTestLabels[lTestIndex].LastTransmit = Microsoft.VisualBasic.DateAndTime.Now;
					switch ( mTestLabels[lTestIndex].FrameState )
					{
						// Only DataAck frames feed the ack statistics; the BatOk and LowBat
						// replies just set a flag through Acked and send no progress report.
						case TestLabelBase.eFrameState.DataAck:
							mTestLabels[lTestIndex].CreateFrameData(mShowAckStrength, true);
							mTestLabels[lTestIndex].LastAck = Microsoft.VisualBasic.DateAndTime.Now;
							mBasestation.Commands.IRTransmitSingle(mTestLabels[lTestIndex].DataPacket, ref lFrame);
							FrameCounter(lFrame, lTestIndex, true);
							break;
						case TestLabelBase.eFrameState.DataNack:
							mTestLabels[lTestIndex].CreateFrameData(mShowAckStrength, false);
							mBasestation.Commands.IRTransmitSingle(mTestLabels[lTestIndex].DataPacket, ref lFrame);
							FrameCounter(lFrame, lTestIndex, false);
							break;
						case TestLabelBase.eFrameState.BatOk:
							mTestLabels[lTestIndex].LastAck = Microsoft.VisualBasic.DateAndTime.Now;
							mBasestation.Commands.IRTransmitSingle(mTestLabels[lTestIndex].BatOkPacket, ref lFrame);
							mTestLabels[lTestIndex].BatOk = Acked(lFrame);
							break;
						case TestLabelBase.eFrameState.LowBat:
							mTestLabels[lTestIndex].LastAck = Microsoft.VisualBasic.DateAndTime.Now;
							mTestLabels[lTestIndex].LastBatCheck = Microsoft.VisualBasic.DateAndTime.Now;
							mBasestation.Commands.IRTransmitSingle(mTestLabels[lTestIndex].LowBatPacket, ref lFrame);
							mTestLabels[lTestIndex].LowBat = Acked(lFrame);
							break;
						default:
							mTestLabels[lTestIndex].CreateFrameData(mShowAckStrength, false);
							mBasestation.Commands.IRTransmitSingle(mTestLabels[lTestIndex].DataPacket, ref lFrame);
							FrameCounter(lFrame, lTestIndex, false);
							break;
					}

					// Cancellation is checked only after a frame is sent, so each pass sends at
					// least one frame, and the loop breaks before wakeup is stopped.
					if ( mWorker != null && mWorker.CancellationPending )
					{
						break;
					}

					// Round-robin over the labels; with one label the same label is sent every
					// pass, subject to its interval.
					lTestIndex++;
					if ( lTestIndex >= mTestLabels.Count )
					{
						lTestIndex = 0;
					}
				}

				//*** STOP WAKEUP
				mBasestation.Commands.IRWakeupStop(mTestLabels[0].PadPacket);

			}
			catch (Exception exc)
			{
				// After a lost connection no stop is attempted. Otherwise the code tries to stop
				// the wakeup; if that also reports a lost connection, that exception is stored
				// instead, and any other stop failure is ignored.
				if ( exc.Message != "Lost connection with base station." )
				{
					try
					{
						mBasestation.Commands.IRWakeupStop(mTestLabels[0].PadPacket);
					}
					catch (Exception exc1)
					{
						if ( exc1.Message == "Lost connection with base station." )
						{
							mException = exc1;
							mWorker.CancelAsync();
							return;
						}
					}
				}
				mException = exc;
				mWorker.CancelAsync();
			}
		}

		/// <summary>
		/// Each reply is a list of byte pairs: bit 7 of the first byte marks an ack, its low 5 bits
		/// give the TRX id, and the second byte is the ack strength. For example, {0x83, 12, 0x05,
		/// 40} counts one ack from TRX 3 with strength 12, and the second pair is skipped.
		/// </summary>
		private void FrameCounter(BSResponseFrame frame, int plIndex, bool ackFrame)
		{
			if ( ackFrame == true )
			{
				int lvalRespondingTrx = -1;
				int lvalAckStrongTrx = -1;
				int lvalAckStrength = -1;
				int lvalAckCount = 0;
				for ( int i = 0; i <= frame.Length - 1; i = i + 2 )
				{
					byte lvalTrxId = (byte)(frame[i] & 31);
					byte lvalAckVal = frame[i + 1];

					if ( (frame[i] & 128) == 128 )
					{ //Trx responded with an Ack
						miTrxAcks[lvalTrxId]++;
						lvalAckCount++; //Number of Trx's that responded
						// A strict comparison keeps the first TRX that reached the highest
						// strength; with no acks, strength and TRX stay -1.
						if ( lvalAckVal > lvalAckStrength )
						{ //Remember the TRX with the strongest ack
							lvalAckStrength = lvalAckVal;
							lvalAckStrongTrx = lvalTrxId;
						}
					}
				}


				miTotalFramesSent++;
				miTotalAckFramesSent++;

				mTestLabels[plIndex].FramesSent++;
				mTestLabels[plIndex].AckFramesSent++;
				mTestLabels[plIndex].TrxAckStrength = lvalAckStrength;
				mTestLabels[plIndex].TrxStrongest = lvalAckStrongTrx;
				mTestLabels[plIndex].TrxAckCount = lvalAckCount;
				if ( lvalAckCount > 0 )
				{
					miTotalAckResponses++;
				}

				if ( mWorker != null )
				{
					// A 4-element array selects the full update in ProgressChanged; the 1-element
					// array below updates only the frame count.
					mWorker.ReportProgress(50, new[] {miTotalFramesSent, lvalAckStrength, lvalAckCount, lvalAckStrongTrx});
				}

			}
			else
			{
				miTotalFramesSent++;
				mTestLabels[plIndex].FramesSent++;

				if ( mWorker != null )
				{
					mWorker.ReportProgress(50, new[] {miTotalFramesSent});
				}
			}

		}

		/// <summary>
		/// True if any pair in the reply has the ack bit set; an empty reply gives false.
		/// </summary>
		private bool Acked(BSResponseFrame frame)
		{
			for ( int i = 0; i <= frame.Length - 1; i = i + 2 )
			{
				if ( (frame[i] & 128) == 128 )
				{ //Trx responded with an Ack
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Runs on the UI thread. UBound 3 means four values: frames, strength, ack count and
		/// strongest TRX, with -1 meaning none.
		/// </summary>
		private void ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if ( Information.IsArray(e.UserState) )
			{
				if ( Information.UBound((System.Array)e.UserState, 1) == 3 )
				{
					txtIRLframesSent.Text = NewLateBinding.LateIndexGet(e.UserState, new object[] {0}, null).ToString();
					int lvalAckStrength = Conversions.ToInteger(NewLateBinding.LateIndexGet(e.UserState, new object[] {1}, null));
					if ( lvalAckStrength >= 0 )
					{
						if ( mShowAckStrength )
						{
							// The strength is shown 1-based; for example, a raw 12 shows as 13
							// with the default item checked and as 19.5 without it.
							if ( My.MyProject.Forms.frmMain.IRLTDefaultToolStripMenuItem.Checked )
							{
								txtIRLackStrength.Text = (lvalAckStrength+1).ToString();
							}
							else
							{
								txtIRLackStrength.Text = ((lvalAckStrength+1) * (1.5)).ToString();
							}
						}
						else
						{
							txtIRLackStrength.Text = "1";
						}

					}
					else
					{
						txtIRLackStrength.Text = "-1";
					}
					txtIRLtrxAckCount.Text = NewLateBinding.LateIndexGet(e.UserState, new object[] {2}, null).ToString();
					int lvalTrxStrongest = Conversions.ToInteger(NewLateBinding.LateIndexGet(e.UserState, new object[] {3}, null));
					if ( lvalTrxStrongest >= 0 )
					{
						txtIRLtrxStrongest.Text = (lvalTrxStrongest+1).ToString();
					}
					else
					{
						txtIRLtrxStrongest.Text = "-1";
					}
					// Adds one dot per report to the status bar; after ten dots have been added,
					// they are removed and the count starts again.
					string lvalIndicator = My.MyProject.Forms.frmMain.StatusBar.Text;
					if ( lvalIndicator.EndsWith("..........") )
					{
						lvalIndicator = lvalIndicator.Substring(0, lvalIndicator.Length - 10);
					}
					else
					{
						lvalIndicator = lvalIndicator + ".";
					}
					My.MyProject.Forms.frmMain.StatusBar.Text = lvalIndicator;
				}
				else if ( Information.UBound((System.Array)e.UserState, 1) == 0 )
				{ //Wake-up frames being sent
					txtIRLframesSent.Text = NewLateBinding.LateIndexGet(e.UserState, new object[] {0}, null).ToString();
					string lvalIndicator = My.MyProject.Forms.frmMain.StatusBar.Text;
					if ( lvalIndicator.EndsWith("..........") )
					{
						lvalIndicator = lvalIndicator.Substring(0, lvalIndicator.Length - 10);
					}
					else
					{
						lvalIndicator = lvalIndicator + ".";
					}
					My.MyProject.Forms.frmMain.StatusBar.Text = lvalIndicator;
				}
			}
		}

		/// <summary>
		/// Starts each completion as OK and is downgraded if any selected TRX falls short of
		/// MIN_ACKS_TO_RECEIVE.
		/// </summary>
		PDFReport.TestResult mTestResult = PDFReport.TestResult.OK; // For PDF Report
		/// <summary>
		/// Runs on the UI thread after DoWork returns, whether it finished normally, was cancelled
		/// or failed.
		/// </summary>
		private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//Test is completed or cancelled
			mTestResult = PDFReport.TestResult.OK;
			mIrltLog.TestStopped = DateAndTime.Now;
			mIrltLog.DownlinkFramesSent = miTotalFramesSent;
			mIrltLog.AckFramesSent = miTotalAckFramesSent;
			mIrltLog.FramesReceived = miTotalAckResponses;


			//Add TRX Information

			for ( int i = 0; i <= 31; i++ )
			{
				// For each selected port, only the first mTrxParams entry with a matching Port is
				// logged; a port with no entry is left out of the log.
				if ( mTxMask[i] == false )
				{ //In range
					PDFReport.Transceiver lvalTrx = new PDFReport.Transceiver(i);

					int lvalTrxIndex;
					for ( lvalTrxIndex = 0; lvalTrxIndex <= Common.mInfra.mTrxParams.Length - 1; lvalTrxIndex++ )
					{
						if ( Common.mInfra.mTrxParams[lvalTrxIndex].Port == i )
						{
							lvalTrx.HW_ID = Common.mInfra.mTrxParams[lvalTrxIndex].Hwid;
							lvalTrx.Type = Common.mInfra.mTrxParams[lvalTrxIndex].Type;
							// Every TRX gets the same run-wide ack frame total, and its ack count
							// is read at the index equal to the port number.
							lvalTrx.FramesSent = miTotalAckFramesSent;
							lvalTrx.ReceivedACKS = miTrxAcks[i];
							lvalTrx.Result = TestResult.OK;
							if ( miTrxAcks[i] < MIN_ACKS_TO_RECEIVE )
							{
								lvalTrx.Result = TestResult.NotEnoughFrames;
								mTestResult = TestResult.NotEnoughFrames; // For PDF Report
							}
							mIrltLog.Transceivers.Add(lvalTrx);
							break;
						}
					}
				}
			}
			mIrltLog.Result = mTestResult; // For PDF Report

			// A stored worker exception sends completion down the disconnect path.
			if ( mException == null )
			{
				IrLinkTestCompleted(Common.Test_Status.OK);
			}
			else
			{
				IrLinkTestCompleted(Common.Test_Status.EXCEPTION, mException.Message, true);
			}
		}

		public void Cancel()
		{
			// Only requests cancellation; the worker stops after its current frame, and
			// RunWorkerCompleted then finishes the run.
			mWorker.CancelAsync();
		}
	} //IrLinkTestOuthouse
} //base namespace
