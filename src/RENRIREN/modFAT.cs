/*
 * Runs the false-ACK test on the connected base station and records its outcome. StartFalseAckTest
 * reads the transceiver check boxes, frame count and protocol menu from the main form and
 * validates them. It then creates a fresh FENLEVEL_FATLog and hands a transmit mask to
 * Common.mInfra.RunFAT, while StopFalseAckTest asks the infrastructure to cancel.
 * FalseAckTestCompleted adds the log to the shared report, writes a colored row to the FAT list
 * view and returns the application to a ready state, connected or disconnected. mFATresult tells
 * the start routine's error handler whether the run had already reached RunFAT.
 */
using System.Collections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PDFReport.FAT;
using PDFReport.Infra;
using System;
using System.Windows.Forms;

namespace RENRIREN
{
	internal static class modFAT
	{

		/// <summary>
		/// NOT_STARTED until the inputs pass their checks, then OK just before RunFAT;
		/// FalseAckTestCompleted sets it to FAILED for a failed run.
		/// </summary>
		private static Common.Test_Status mFATresult;
		public static FENLEVEL_FATLog mFatLog;

		public static void StartFalseAckTest()
		{
			bool[] TrxMask = new bool[32];
			// 128 bits, all set; clearing bit n marks transceiver n (0 to 31) as selected, and the
			// upper 96 bits always stay set.
			BitArray FATtxMask = new BitArray(128, true);
			int SelectedTrxNum = 0;
			int frames_to_send = 0, subidx;

			try
			{
				mFATresult = Common.Test_Status.NOT_STARTED;

				Common.SetProgressValue(0, 100);

				for (subidx = 0; subidx <= 31; subidx++)
					TrxMask[subidx] = RENRIREN.My.MyProject.Forms.frmMain.cbTrx[subidx].Checked;

				Common.DisableControls();
				RENRIREN.My.MyProject.Forms.frmMain.gbFalseAckTest.Enabled = true;
				Common.AppendStatusDelimiter();
				Common.AppendStatus("False ACK test started...", true);

				if (Versioned.IsNumeric(RENRIREN.My.MyProject.Forms.frmMain.txtFATframesToSend.Text))
				{
					// Val followed by rounding: '250.6' gives 251, and because Math.Round rounds
					// halves to even, '100.5' gives 100, which still passes the range check.
					frames_to_send = checked((int)Math.Round(Conversion.Val(RENRIREN.My.MyProject.Forms.frmMain.txtFATframesToSend.Text)));
					if (frames_to_send < 100 | frames_to_send > 1000000)
						throw new Exception("No. of IR frames to send must be a numeric value. Valid range 100 - 1000000.");
				}
				else throw new Exception("No. of IR frames to send must be a numeric value. Valid range 100 - 1000000.");

				// If no protocol item is checked, the current send mode is left unchanged.
				if (RENRIREN.My.MyProject.Forms.frmMain.PPM4ToolStripMenuItem.Checked)
				{
					Common.AppendStatus("False ACK test running in PP4 mode...", true);
					Common.mInfra.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP4;
				}
				else if (RENRIREN.My.MyProject.Forms.frmMain.PPM16ToolStripMenuItem.Checked)
				{
					Common.AppendStatus("False ACK test running in PP16 mode...", true);
					Common.mInfra.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP16;
				}
				else if (RENRIREN.My.MyProject.Forms.frmMain.MCMIToolStripMenuItem.Checked)
					throw new Exception("False ACK test can not use MCMI protocol!");

				for (subidx = 0; subidx <= 31; subidx++)
				{
					if (TrxMask[subidx])
					{
						FATtxMask[subidx] = false;
						SelectedTrxNum += 1;
					}
				}

				// Selected TRX overflow test
				if (SelectedTrxNum == 0)
					throw new Exception("No TRX selected.");
				else if (SelectedTrxNum > 12)
					throw new Exception("Max. 12 TRX's can be selected.");

				// Prepare FAT report
				if (mFatLog != null) mFatLog = null;
				mFatLog = new FENLEVEL_FATLog();
				// SelectedIndex is 0-based, so the first subcell entry is recorded as 1, and no
				// selection gives 0.
				mFatLog.Subcell = RENRIREN.My.MyProject.Forms.frmMain.ComboBoxSubcell.SelectedIndex + 1;

				// Set just before RunFAT so the catch below can tell an input error from a failure
				// inside the run.
				mFATresult = Common.Test_Status.OK;

				Common.mInfra.RunFAT(frames_to_send, FATtxMask);

			}
			catch (Exception ex)
			{
				Common.AppendStatus("False ACK test exception: " + ex.Message, true);
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation);
				Common.AppendStatus("False ACK test failed...", false);
				// An input error only restores the connected state; no report entry or list row is
				// written.
				if (mFATresult == Common.Test_Status.NOT_STARTED)
				{
					Common.SetConnectedState();
					Common.mStatus = Common.App_Status.READY;
				}
				else FalseAckTestCompleted(Common.Test_Status.EXCEPTION, ex.Message);
			}
		}

		public static void StopFalseAckTest()
		{
			try
			{
				Common.mInfra.CancelFAT();
			}
			catch (Exception ex)
			{
				Common.AppendStatus("False ACK test exception: " + ex.Message, true);
				Common.AppendStatus("False ACK test failed...", false);
			}
		}

		/// <summary>
		/// Adds mFatLog to the report whatever the reason, so cancelled, failed and aborted runs
		/// also appear in the PDF.
		/// </summary>
		public static void FalseAckTestCompleted(Common.Test_Status reason, string ex = "")
		{
			DateTime dt = DateTime.Now;

			// Add report to pdf report
			Common.mReport.AddFATreport(mFatLog);

			// Long time string in the current culture plus milliseconds, e.g. 09:30:12.045.
			string Timestamp = dt.ToLongTimeString() + "." + dt.Millisecond.ToString("000");
			string statusString = "";
			if (reason == Common.Test_Status.OK)
			{
				statusString = "False ACK test finished...";
			}
			else if (reason == Common.Test_Status.FAILED)
			{
				mFATresult = Common.Test_Status.FAILED;
				statusString = "False ACK test failed...";
			}
			else if (reason == Common.Test_Status.CANCELLED)
			{
				statusString = "False ACK test cancelled...";
			}
			else if (reason == Common.Test_Status.EXCEPTION)
			{
				statusString = "False ACK test stopped with exception: " + ex;
			}

			// For EXCEPTION, the status line is written further down, and only if there is a
			// connection to tear down.
			if (!(reason == Common.Test_Status.EXCEPTION))
			{
				Common.AppendStatus(statusString, true);
			}

			// The second constructor argument is the image index, 0 as for the other rows.
			var lvi = new ListViewItem(Timestamp, 0);
			lvi.SubItems.Add(statusString);
			if (reason == Common.Test_Status.FAILED)
			{
				lvi.BackColor = System.Drawing.Color.Red;
			}
			else if (reason == Common.Test_Status.CANCELLED)
			{
				lvi.BackColor = System.Drawing.Color.Orange;
			}
			else if (reason == Common.Test_Status.EXCEPTION)
			{
				lvi.BackColor = System.Drawing.Color.Orange;
			}
			RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Items.Add(lvi);
			RENRIREN.My.MyProject.Forms.frmMain.lvFAT.EnsureVisible(checked(RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Items.Count - 1));
			RENRIREN.My.MyProject.Forms.frmMain.lvFAT.Update();

			// An exception drops the connection: mInfra is disconnected and cleared, and the
			// message box is skipped when the application is already force-disconnecting.
			if (reason == Common.Test_Status.EXCEPTION)
			{
				if (Common.mInfra != null)
				{
					Common.mInfra.Disconnect();
					Common.mInfra = null;
					Common.AppendStatus(statusString, true);
					Common.SetDisconnectedState();
				}
				if (!Common.mStatus.Equals(Common.App_Status.FORCE_DISCONNECT))
					Interaction.MsgBox(statusString, MsgBoxStyle.Critical);
				Common.mStatus = Common.App_Status.READY;
			}
			else
			{
				Common.SetConnectedState();
				Common.mStatus = Common.App_Status.READY;
			}

		}
		private struct FATqueue
		{
			public BitArray TXmask;
		}
	}
}
