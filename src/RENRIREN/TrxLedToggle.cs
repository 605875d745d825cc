/*
 * Toggles the LEDs or display of the selected transceivers on a base station until stopped, using
 * a BackgroundWorker that repeats a pass every 400 ms. StartToggle reads the ticked ports and
 * rejects none or more than 12. It then maps each port to its position in the transceiver list and
 * its type, and starts the worker and the main form's timeout timer. Per pass, TRX45 gets a test
 * command, TRX50 shows its 1-based port number one digit at a time, and others switch their LEDs
 * between two values. StopToggle asks the worker to end, and TrxLedToggleCompleted restores the UI
 * and application state.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RENRIREN
{
	public class TrxLedToggle
	{
		private InfraStructureComponent.BaseStation mBasestation;
		private bool[] mSelectedTrx;
		/// <summary>
		/// For each port 0 to 31, the position of its transceiver in Transceivers; mTrxType holds
		/// its type. Both are filled by StartToggle and read by the worker.
		/// </summary>
		private byte[] mTrxIndex;
		private TrxParams.eType[] mTrxType;
		/// <summary>
		/// Ten entries indexed by a decimal digit 0 to 9; the TRX50 branch writes the looked-up
		/// byte to the display.
		/// </summary>
		private byte[] mSegm = new byte[] {
			0x7f,
			0x0d,
			0xb7,
			0x9f,
			0xcd,
			0xdb,
			0xfb,
			0x0f,
			0xff,
			0xdf
		};
		private bool mCancelled = false;
		private Exception mException = null;
		private byte test;
		/// <summary>
		/// Holds the display byte between the steps of the TRX50 branch.
		/// </summary>
		private byte portDigit;

		private System.ComponentModel.BackgroundWorker _mWorker;

		private System.ComponentModel.BackgroundWorker mWorker
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return this._mWorker;
			}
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

		public TrxLedToggle(ref InfraStructureComponent.BaseStation bs)
		{
			mBasestation = bs;
			mCancelled = false;
		}

		public void StartToggle()
		{
			bool[] SEL_TRX = new bool[32];
			int selTrxs;
			string selTrxStr;
			int trxPort = 0;
			try
			{
				Common.SetProgressValue(0, 100);
				Common.DisableControls();
				// Every control is disabled except the LED toggle button.
				My.MyProject.Forms.frmMain.bntLEDtoggle.Enabled = true;
				selTrxs = 0;
				selTrxStr = "";
				for (int i = 0; i <= 31; i++)
				{
					SEL_TRX[i] = My.MyProject.Forms.frmMain.cbTrx[i].Checked;
					if (My.MyProject.Forms.frmMain.cbTrx[i].Checked)
					{
						selTrxStr = selTrxStr + Conversions.ToString(i + 1) + ", ";
						selTrxs = selTrxs + 1;
					}
				}
				mSelectedTrx = SEL_TRX;
				// The length check guards the cut for an empty selection, which is rejected just
				// below, after the delimiter is written.
				if (selTrxStr.Length >= 2)
					selTrxStr = selTrxStr.Substring(0, selTrxStr.Length - 2);
				if (selTrxs == 1)
				{
					selTrxStr = "TRX LED toggle started on port: " + selTrxStr;
				}
				else
				{
					selTrxStr = "TRX LED toggle  started on ports: " + selTrxStr;
				}
				Common.AppendStatusDelimiter();

				if (selTrxs == 0)
				{
					throw new Exception("No TRX selected.");
				}
				else if (selTrxs > 12)
				{
					throw new Exception("Max. 12 TRX's can be selected.");
				}

				// Create TRXindex
				byte[] TRXindex = new byte[32];
				TrxParams.eType[] TRXtype = new TrxParams.eType[32];
				for (int i = 0; i <= 31; i++)
				{
					if (mSelectedTrx[i])
					{
						// Finds the transceiver whose Port equals the check box index; if none
						// matches, TRXindex[i] stays 0.
						for (trxPort = 0; trxPort <= Common.mInfra.mBasestation.Transceivers.Count - 1; trxPort++)
						{
							if (Common.mInfra.mBasestation.Transceivers[trxPort].Port == i)
							{
								TRXindex[i] = Convert.ToByte(trxPort);
								break;
							}
						}
						TRXtype[i] = Common.mInfra.mTrxParams[TRXindex[i]].TypeAsEnum;
					}
					else
					{
						TRXindex[i] = 0;
						// Placeholder for unselected ports, which the worker skips through
						// mSelectedTrx.
						TRXtype[i] = TrxParams.eType.TRX40;
					}
				}
				mTrxIndex = TRXindex;
				mTrxType = TRXtype;

				Common.AppendStatus(selTrxStr, true);
				My.MyProject.Forms.frmMain.StatusBar.Text = "TRX LED toggle running...";
				Common.SetProgressValue(0, 100);
				this.mWorker = new BackgroundWorker();
				this.mWorker.WorkerReportsProgress = true;
				this.mWorker.WorkerSupportsCancellation = true;
				this.mWorker.RunWorkerAsync();

				// Start timer
				My.MyProject.Forms.frmMain.testTimeoutTimer.Enabled = true;
			}
			catch (Exception ex)
			{
				// Failures here, including the count checks, finish with disconnect false, so the
				// connection is kept and the state returns to READY.
				TrxLedToggleCompleted(Common.Test_Status.EXCEPTION, ex.Message, false);
				Common.AppendStatus("TRX LED toggle failed...", false);
			}
		}
		public void StopToggle()
		{
			try
			{
				// CancelAsync only sets CancellationPending, which the worker checks during and
				// after each pass.
				mWorker.CancelAsync();
			}
			catch (Exception ex)
			{
				Common.AppendStatus("TRX LED toggle exception: " + ex.Message, true);
			}
		}
		public void Run()
		{
		}
		private void mWorker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			var testCommand = new InfraStructureCmdRsp.TRXTest();
			byte toggle = 0;
			byte digit = 0;
			try
			{
				// Throwing here ends the worker through its catch, so an nTRX station reaches
				// completion with disconnect true.
				if (mBasestation.Type == InfraStructureComponent.eBSTYPE.NTRX)
					throw new Exception("Cannot toggle LED on nTRX!");
				while (true)
				{
					// Toggle LED
					if (toggle == 0)
					{
						toggle = 1;
					}
					else
					{
						toggle = 0;
					}
					if (digit >= 2)
					{
						digit = 0;
					}
					else
					{
						digit = Convert.ToByte(digit + 1);
					}
					for (int i = 0; i <= 31; i++)
					{
						if (mSelectedTrx[i])
						{
							int TrxIndex = mTrxIndex[i];
							if (mTrxType[i] == TrxParams.eType.TRX45)
							{
								testCommand.ParameterData = new byte[] {
									37,
									toggle
								};
								mBasestation.Transceivers[TrxIndex].SendCommand(testCommand);
							}
							else if (mTrxType[i] == TrxParams.eType.TRX50)
							{
								// Example for port index 31, shown as 32: digit 0 writes mSegm[3]
								// for the tens, digit 1 writes mSegm[2] for the units, digit 2
								// writes 0. For a port shown as 7, digit 0 writes mSegm[0].
								if (digit == 0)
								{
									portDigit = (byte)(mBasestation.Transceivers[TrxIndex].Port + 1);
									if (portDigit >= 10)
									{
										portDigit = (byte)(portDigit / 10);
										portDigit = mSegm[portDigit];
									}
									else
									{
										portDigit = mSegm[0];
									}
								}
								else if (digit == 1)
								{
									portDigit = (byte)(mBasestation.Transceivers[TrxIndex].Port + 1);
									if (portDigit >= 10)
									{
										portDigit = (byte)(portDigit % 10);
									}
									portDigit = mSegm[portDigit];
								}
								else
								{
									portDigit = 0x0;
								}
								((InfraStructureComponent.Transceiver50)mBasestation.Transceivers[TrxIndex]).Parameters.Display = portDigit;
							}
							else if (toggle == 0)
							{
								mBasestation.Transceivers[TrxIndex].Parameters.Leds = 42;
							}
							else
							{
								mBasestation.Transceivers[TrxIndex].Parameters.Leds = 22;
							}
							// Once cancellation is pending, TRX50 displays are set to 0 and other
							// non-TRX45 LEDs to 0 right after this pass's write; TRX45 gets no
							// extra command.
							if (mWorker.CancellationPending)
							{
								if (mTrxType[i] == TrxParams.eType.TRX50)
								{
									((InfraStructureComponent.Transceiver50)mBasestation.Transceivers[TrxIndex]).Parameters.Display = 0x0;
								}
								else if (!(mTrxType[i] == TrxParams.eType.TRX45))
								{
									mBasestation.Transceivers[TrxIndex].Parameters.Leds = 0;
								}
							}
						}
					}
					if (mWorker.CancellationPending)
					{
						break;
					}
					// Each pass waits 400 ms and then reports progress, which adds a dot to the
					// status bar.
					System.Threading.Thread.Sleep(400);
					mWorker.ReportProgress(0);
				}
			}
			catch (Exception ex)
			{
				mException = ex;
				mWorker.CancelAsync();
			}
		}
		private void ProgressChanged(System.Object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			string statusMsg = My.MyProject.Forms.frmMain.StatusBar.Text;
			// Example: "TRX LED toggle running..." gains one dot per pass until it ends with ten
			// dots. All ten are then cut, the original three included, and the count starts again.
			if (statusMsg.EndsWith(".........."))
				statusMsg = statusMsg.Substring(0, statusMsg.Length - 10);
			else
				statusMsg = statusMsg + ".";
			My.MyProject.Forms.frmMain.StatusBar.Text = statusMsg;
		}
		private void RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// A stopped run carries no exception and is reported as OK with the "stopped" message;
			// only worker errors disconnect.
			if (mException == null)
			{
				TrxLedToggleCompleted(Common.Test_Status.OK);
			}
			else
			{
				TrxLedToggleCompleted(Common.Test_Status.EXCEPTION, mException.Message, true);
			}
		}
		private void TrxLedToggleCompleted(Common.Test_Status reason, string ex = "", bool disconnect = false)
		{
			My.MyProject.Forms.frmMain.testTimeoutTimer.Enabled = false;
			if (reason == Common.Test_Status.EXCEPTION)
			{
				// With disconnect the connection is dropped and the method returns before
				// SetConnectedState, leaving the state READY. The message box is skipped under
				// FORCE_DISCONNECT.
				if (disconnect)
				{
					if (Common.mInfra != null)
					{
						Common.mInfra.Disconnect();
						Common.mInfra = null;
						Common.AppendStatus("TRX LED toggle thread stopped with exception: " + ex, true);
						Common.SetDisconnectedState();
					}
					if (!(Common.mStatus == Common.App_Status.FORCE_DISCONNECT))
						Interaction.MsgBox("TRX LED toggle thread stopped with exception: " + ex, Constants.vbCritical);
					Common.mStatus = Common.App_Status.READY;
					return;
				}
				else
				{
					Common.AppendStatus("TRX LED toggle thread stopped with exception: " + ex, true);
				}
			}
			else
			{
				Common.AppendStatus("TRX LED toggle stopped...", true);
			}
			Common.SetConnectedState();
			Common.mStatus = Common.App_Status.READY;
		}
	}
}
