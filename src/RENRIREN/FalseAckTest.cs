/*
 * Runs a false-acknowledgement test on a base station and records per-port results for a FAT
 * report. Run builds two display packets, logs which ports are under test (ports whose bit in the
 * transmit mask is false) and starts a BackgroundWorker. The worker starts an IR wakeup, transmits
 * the single packet the requested number of times, and listens to the base station's FrameReceived
 * event through FrameCounter. FrameCounter counts responses and flagged acknowledgements per port
 * and reports progress, which ProgressChanged shows on the main form. RunWorkerCompleted then
 * scores each tested port, and Cancel or a communication error decides the overall status.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RENRIREN
{
	public class FalseAckTest
	{
		/// <summary>
		/// A percentage, not a fraction: it is compared against acks divided by responses times
		/// 100, so 0.25 means a quarter of one percent.
		/// </summary>
		private const double MAX_FALSE_ACKS_PERCENT = 0.25;
		/// <summary>
		/// Ports that score below this many counted responses are reported as NotEnoughFrames
		/// rather than OK.
		/// </summary>
		private const int MIN_FRAMES_TO_SEND = 2000;

		[AccessedThroughProperty("mWorker")]
		private BackgroundWorker _mWorker;
		private InfraStructureComponent.BaseStation mBasestation;
		private BitArray mTxMask;
		private CommPackets.GenericDisplayPacket mPadPacket;
		private CommPackets.GenericDisplayPacket mSinglePacket;
		private int mFrameCount;
		private int miTotalResponses;
		private int miAckResponses;
		/// <summary>
		/// False-ack counts indexed by port 0 to 31, taken from the low five bits of each response
		/// entry.
		/// </summary>
		private int[] miFalseAcks;
		/// <summary>
		/// Set only by Cancel and cleared at the end of RunWorkerCompleted, so the next run starts
		/// uncancelled.
		/// </summary>
		private bool mCancelled;
		/// <summary>
		/// Set by the worker's error path; RunWorkerCompleted reads it to choose the EXCEPTION
		/// status and the message it passes on.
		/// </summary>
		private Exception mException;

		/// <summary>
		/// The base station is only stored here; nothing is sent until Run is called.
		/// </summary>
		public FalseAckTest(ref InfraStructureComponent.BaseStation bs, BitArray txm)
		{
			//Constructor
			miFalseAcks = new int[32];
			mBasestation = bs;
			mTxMask = txm;
			mCancelled = false;
		}

		public bool IsBusy
		{
			get { return mWorker.IsBusy; }
		}

		/// <summary>
		/// count is the number of single-packet transmits the worker will attempt, and it is also
		/// the denominator of the progress percentage.
		/// </summary>
		public void Run(int count)
		{
			mPadPacket = new CommPackets.GenericDisplayPacket();
			mSinglePacket = new CommPackets.GenericDisplayPacket();

			mFrameCount = count;

			try
			{
				mPadPacket.Protocol = 0x80;
				mPadPacket.IDData = new byte[4];
				mPadPacket.PLCommand = 0x17;
				mPadPacket.PLLen = 0;
				mPadPacket.set_PLXfield(0, 0);
				mPadPacket.set_PLXfield(1, 0);

				mSinglePacket = new CommPackets.GenericDisplayPacket();
				mSinglePacket.Protocol = 0x80;
				mSinglePacket.IDData = new byte[4] { 0xEE, 0xAC, 0xD4, 0x31 };
				mSinglePacket.PLCommand = 0x97;
				mSinglePacket.PLLen = 0;
				mSinglePacket.set_PLXfield(0, 0);
				mSinglePacket.set_PLXfield(1, 0);

				PDFReport.FATLogItem startItem = new PDFReport.FATLogItem(PDFReport.FATLogItemType.TestStarted, DateAndTime.Now);

				string ports = "";
				int cnt = 0;

				// A false mask bit marks a port under test; ports are shown and logged one-based,
				// so index 0 becomes port 1.
				for (int i = 0; i <= 31; i++)
				{
					if (!mTxMask[i])
					{
						ports = ports + Conversions.ToString(i + 1) + ", ";
						cnt = cnt + 1;
						startItem.PortList.Add(i + 1);
					}
				}

				// Removes the trailing ", "; if every mask bit is set the list is empty, Substring
				// throws, and the catch below rethrows it.
				ports = ports.Substring(0, ports.Length - 2);

				modFAT.mFatLog.FATLogItems.Add(startItem);

				string message;
				if (cnt == 1)
				{
					message = "False ACK test started on port: " + ports;
				}
				else
				{
					message = "False ACK test started on ports: " + ports;
				}

				DateTime t = DateTime.Now;
				// Long time format plus milliseconds padded to three digits, so 7 ms becomes
				// ".007".
				string tstamp = t.ToLongTimeString() + "." + t.Millisecond.ToString("000");
				ListViewItem logItem = new ListViewItem(tstamp, 0);
				logItem.SubItems.Add(message);
				RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Items.Add(logItem);

				// Counters are reset before the worker starts, because FrameCounter begins adding
				// to them as soon as frames arrive.
				miTotalResponses = 0;
				miAckResponses = 0;
				miFalseAcks = new int[32];
				mException = null;

				Common.SetProgressValue(0, 100);

				// Assigning the property wires DoWork, ProgressChanged and RunWorkerCompleted to
				// the new worker.
				mWorker = new BackgroundWorker();
				mWorker.WorkerReportsProgress = true;
				mWorker.WorkerSupportsCancellation = true;
				mWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}

		} // Run

		/// <summary>
		/// Each new worker is detached from the previous one before the same three handlers are
		/// attached to it. The setter is synchronized on this instance.
		/// </summary>
		private BackgroundWorker mWorker
		{
			get { return _mWorker; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DoWorkEventHandler doWorkHandler = mWorker_DoWork;
				ProgressChangedEventHandler progressChangedHandler = ProgressChanged;
				RunWorkerCompletedEventHandler completedHandler = RunWorkerCompleted;
				if (_mWorker != null)
				{
					_mWorker.DoWork -= doWorkHandler;
					_mWorker.ProgressChanged -= progressChangedHandler;
					_mWorker.RunWorkerCompleted -= completedHandler;
				}

				_mWorker = value;
				if (_mWorker != null)
				{
					_mWorker.DoWork += doWorkHandler;
					_mWorker.ProgressChanged += progressChangedHandler;
					_mWorker.RunWorkerCompleted += completedHandler;
				}
			}
		}

		private void mWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			int i = 0;
			// Taken before anything is sent, so the error path restores the original values even
			// when the wakeup start fails.
			bool waitForResponse = mBasestation.Commands.WaitForResponse;
			int cmdDepth = mBasestation.CommandQueue.CommandDepth;

			try
			{
				mWorker.ReportProgress(1, new string[] { "False ACK test running...", "0", "0" });
				mBasestation.Commands.IRWakeupStart(mPadPacket, 1000);
				mBasestation.CommandQueue.WaitForAllPendingOperations();

				// Read again after the wakeup has been queued and drained, so the values restored
				// later are the ones in force just before the transmit loop.
				waitForResponse = mBasestation.Commands.WaitForResponse;
				// With response waiting off, each IRTransmitSingle returns without blocking, and
				// replies come back only through FrameReceived.
				mBasestation.Commands.WaitForResponse = false;

                cmdDepth = mBasestation.CommandQueue.CommandDepth;
                if (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32)
                    mBasestation.CommandQueue.CommandDepth = LowLevelComm.CommQueue.MAX_COMMAND_DEPTH_BSE32;
				else if((mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3) | (mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L))
					mBasestation.CommandQueue.CommandDepth = LowLevelComm.CommQueue.MAX_COMMAND_DEPTH_BSE3;
                else if (mBasestation.Type == InfraStructureComponent.eBSTYPE.NTRX)
                    mBasestation.CommandQueue.CommandDepth = 5;
                else
                    mBasestation.CommandQueue.CommandDepth = 2;
				

                // Subscribed before the first transmit so that no reply to an early frame is
                // missed.
                mBasestation.FrameReceived += new InfraStructureComponent.BaseStation.FrameReceivedEventHandler(FrameCounter);

                int loopto = mFrameCount;
				for (i = 1; i <= loopto; i++)
				{
					byte txResult = 0;
					mBasestation.Commands.IRTransmitSingle(mSinglePacket, ref txResult);

					if (i % 10 == 0)
					{
                       
						// Every tenth frame the loop waits on the command queue and then checks
						// for cancellation, so a Cancel stops the run within at most ten more
						// transmits.
						mBasestation.CommandQueue.WaitForPendingQueue();
						if (mWorker != null)
						{
                               
							if (mWorker.CancellationPending)
								break;
						}
					}
				}

				// The queue is drained before the settings are restored and the handler removed,
				// so replies to the last frames are still counted.
				mBasestation.CommandQueue.WaitForAllPendingOperations();

				mBasestation.Commands.WaitForResponse = waitForResponse;
				mBasestation.CommandQueue.CommandDepth = cmdDepth;

				// Delegates compare equal by target and method, so this new delegate removes the
				// one added before the loop.
				mBasestation.FrameReceived -= new InfraStructureComponent.BaseStation.FrameReceivedEventHandler(FrameCounter);

				mBasestation.Commands.IRWakeupStop(mPadPacket);
			}
			catch (Exception)
			{
                // Cleanup repeats the normal path. Any failure in it is ignored, but the finally
                // block still records the connection error and asks the worker to cancel.
                try
                {
                    mBasestation.CommandQueue.WaitForAllPendingOperations();
                    mBasestation.Commands.WaitForResponse = waitForResponse;
                    mBasestation.CommandQueue.CommandDepth = cmdDepth;
                    mBasestation.FrameReceived -= new InfraStructureComponent.BaseStation.FrameReceivedEventHandler(FrameCounter);
                    mBasestation.Commands.IRWakeupStop(mPadPacket);
                }
                catch (Exception)
                {
                    // do nothing
                }
                finally
                {
                    mException = new Exception("Lost connection with base station.");
				    mWorker.CancelAsync();
                }
                
			}
		}

		/// <summary>
		/// Called once per response frame. Each frame is a sequence of byte pairs: a detector byte
		/// followed by a strength byte.
		/// </summary>
		private void FrameCounter(CommPackets.BSResponseFrame frame)
		{
			string ack = null;
			DateTime t = DateTime.Now;
			string tstamp = t.ToLongTimeString() + "." + t.Millisecond.ToString("000");

			for (int i = 0; i <= frame.Length - 1; i += 2)
			{
				byte detector = frame[i];   // this is a byte array not array of strings
				// Low five bits give the zero-based port and bit 7 marks an acknowledgement. For
				// example, 0x85 means an acknowledgement on index 5, logged as port 6.
				byte port = (byte) (frame[i] & 0x1F);
				if ((detector & 0x80) == 0x80)
				{
					// Each hit is appended with a trailing '|', which ProgressChanged uses to
					// split the entries into list rows.
					ack = ack + "False ACK on port: " + Conversions.ToString(port + 1) + ". ACK strength: " + Conversions.ToString(frame[i + 1] + 1) + "|";
					modFAT.mFatLog.FATLogItems.Add(new PDFReport.FATLogItem(PDFReport.FATLogItemType.FalseAck, DateAndTime.Now, port + 1, frame[i + 1] + 1));
					miAckResponses += 1;
					miFalseAcks[port] += 1;
				}
			}

			// Counted once per frame whatever its content, and this count is what the report later
			// uses as frames sent.
			miTotalResponses += 1;

			if (mWorker != null)
			{
				if (ack == null)
				{
					// Percentage of responses against requested frames; 500 responses of 2000
					// gives 25. The state array has three entries when there were no acks and five
					// when there were some.
					mWorker.ReportProgress((int) System.Math.Round(miTotalResponses / (double) mFrameCount * 100.0), new string[] { "False ACK test running...", Conversions.ToString(miTotalResponses), Conversions.ToString(miAckResponses) });
				}
				else
				{
					mWorker.ReportProgress((int) System.Math.Round(miTotalResponses / (double) mFrameCount * 100.0), new string[] { "False ACK test running...", Conversions.ToString(miTotalResponses), Conversions.ToString(miAckResponses), tstamp, ack });
				}
			}
		}

		private void ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			Common.SetProgressValue(e.ProgressPercentage, 100);

			// Array index 0 is the status text, 1 the response count and 2 the ack count. Indexes
			// 3 and 4 are present only when FrameCounter found acknowledgements.
			if (Information.IsArray(e.UserState))
			{
				RENRIREN.My.MyProject.Forms.frmMain.StatusBar.Text = Conversions.ToString(NewLateBinding.LateIndexGet(e.UserState, new object[] { 0 }, null));
				if (Information.UBound((Array)e.UserState, 1) >= 1)
				{
					RENRIREN.My.MyProject.Forms.frmMain.txtFATframesSent.Text = Conversions.ToString(NewLateBinding.LateIndexGet(e.UserState, new object[] { 1 }, null));
				}
				if (Information.UBound((Array)e.UserState, 1) >= 2)
				{
					RENRIREN.My.MyProject.Forms.frmMain.txtFATacksRec.Text = Conversions.ToString(NewLateBinding.LateIndexGet(e.UserState, new object[] { 2 }, null));
				}
				if (Information.UBound((Array)e.UserState, 1) >= 4)
				{
					var tstamp = Conversions.ToString(NewLateBinding.LateIndexGet(e.UserState, new object[] { 3 }, null));
					var moreacks = Conversions.ToString(NewLateBinding.LateIndexGet(e.UserState, new object[] { 4 }, null));
					var acks = moreacks.Split(new char[] { '|' });
					// The ack string ends with '|', so Split leaves an empty last element, which
					// this bound skips: "A|B|" gives rows for A and B only.
					for (int i = 0; i < acks.Length - 1; i++)
					{
						ListViewItem logItem = new ListViewItem(tstamp, miAckResponses);
						logItem.SubItems.Add(acks[i]);
						RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Items.Add(logItem);
						RENRIREN.My.MyProject.Forms.frmMain.lvFAT.EnsureVisible(RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Items.Count - 1);
						RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Update();
					}
				}
			}
		}

		private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			modFAT.mFatLog.FATLogItems.Add(new PDFReport.FATLogItem(PDFReport.FATLogItemType.TestEnded, DateAndTime.Now));

			// Cancellation takes priority over an error, which takes priority over OK.
			Common.Test_Status res;
			if (mCancelled)
			{
				res = Common.Test_Status.CANCELLED;
			}
			else if (mException != null)
			{
				res = Common.Test_Status.EXCEPTION;
			}
			else
			{
				res = Common.Test_Status.OK;
			}

			for (int i = 0; i <= 31; i++)
			{
				if (!mTxMask[i])
				{
					var trx = new PDFReport.Transceiver(i);
					// Only the first parameter entry whose Port matches is used. A tested port
					// with no matching entry gets no transceiver record.
					for (int j = 0; j <= Common.mInfra.mTrxParams.Length - 1; j++)
					{
						if (Common.mInfra.mTrxParams[j].Port == i)
						{
							trx.HW_ID = Common.mInfra.mTrxParams[j].Hwid;
							trx.Type = Common.mInfra.mTrxParams[j].Type;
							trx.FramesSent = miTotalResponses;
							trx.ReceivedACKS = miFalseAcks[i];

							// With 2000 responses, 5 acks is exactly 0.25 and passes, while 6 acks
							// is 0.3 and fails. With zero responses the ratio is NaN, the
							// comparison is false, and the port falls through to NotEnoughFrames.
							if (((double) miFalseAcks[i] / miTotalResponses * 100) > MAX_FALSE_ACKS_PERCENT)
							{
								trx.Result = PDFReport.TestResult.Fail;
							}
							else if (trx.FramesSent < MIN_FRAMES_TO_SEND)
							{
								trx.Result = PDFReport.TestResult.NotEnoughFrames;
							}
							else if (res == Common.Test_Status.EXCEPTION)
							{
								trx.Result = PDFReport.TestResult.Interrupted;
							}
							else
							{
								trx.Result = PDFReport.TestResult.OK;
							}

							modFAT.mFatLog.Transceivers.Add(trx);
							break;
						}
					}
				}
			}
			if (mException == null)
			{
				modFAT.FalseAckTestCompleted(res, "");
			}
			else
			{
				modFAT.FalseAckTestCompleted(res, mException.Message);
			}
			mCancelled = false;
		}

		/// <summary>
		/// The flag is set before CancelAsync so that RunWorkerCompleted sees CANCELLED. The worker
		/// stops only at its next ten-frame check.
		/// </summary>
		public void Cancel()
		{
			mCancelled = true;
			mWorker.CancelAsync();
		}
	}
}
