/*
 * Collects test results for one base-station session and keeps a PDF report file up to date with
 * them. The constructor works out the report folder from settings and builds a time-stamped file
 * name. Each Add method appends a result to its list and then rebuilds and saves the whole
 * document. CreateReport refreshes the installation section from the main form and Common.mInfra,
 * then clears and re-adds each result list in turn before saving. Before each write, TryOpen waits
 * while another program holds the file, letting the user retry or cancel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PDFReport;
using PDFReport.FAT;
using PDFReport.Infra;
using PDFReport.IRLT;

namespace RENRIREN
{
	public class Report
	{
		/// <summary>
		/// A single document object is reused for every save; CreateReport clears and refills its
		/// sections rather than creating a new one.
		/// </summary>
		private FENLEVEL_AutoCompleteLog mPdfReport;
		private List<FENLEVEL_TRXStatsLog> mTrxStatReports;
		private List<FENLEVEL_FATLog> mFatReports;
		private List<FENLEVEL_IRLTLog> mIrltReports;
		private string mFilename;

		public Report(DateTime _date)
		{
			string reportRootDir = null;
			mTrxStatReports = new List<FENLEVEL_TRXStatsLog>();
			mFatReports = new List<FENLEVEL_FATLog>();
			mIrltReports = new List<FENLEVEL_IRLTLog>();
			// When the path check fails, mFilename and mPdfReport stay null: a later Add keeps its
			// entry, and its save fails with a message.
			if (!ValidateReportPath(ref reportRootDir))
				return;
			// Name format is yyyyMMdd_HHmmss_BS_<name>.pdf, e.g. 20240105_093012_BS_Main.pdf. A
			// character of the base station name that no file name may hold becomes '_'.
			mFilename = _date.Year.ToString("0000") + _date.Month.ToString("00") + _date.Day.ToString("00") + "_" + _date.Hour.ToString("00") + _date.Minute.ToString("00") + _date.Second.ToString("00") + "_BS_" + System.Text.RegularExpressions.Regex.Replace(RENRIREN.My.MyProject.Forms.frmMain.txtBsName.Text, "[\\\\/:*?\"<>|\\x00-\\x1F]", "_") + ".pdf";
			// reportRootDir already ends with a backslash from ValidateReportPath, so plain
			// concatenation gives a full path.
			mFilename = reportRootDir + mFilename;
			mPdfReport = new FENLEVEL_AutoCompleteLog();
			mPdfReport.Username = RENRIREN.My.MySettingsProperty.Settings.User;
			mPdfReport.Store = RENRIREN.My.MySettingsProperty.Settings.Store;
		}

		/// <summary>
		/// Builds the report and opens the saved file with the shell's default program; nothing
		/// opens if the user cancels the in-use prompt or any section fails to add or save.
		/// </summary>
		public void ViewTestReport()
		{
			try
			{
				if (TryOpen(mFilename))
				{
					if (CreateReport(mFilename))
						Process.Start(mFilename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("View test report exception: " + ex.Message, "RENRIREN", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The entry stays in the list even when the save fails or is cancelled, so the next
		/// successful save includes it.
		/// </summary>
		public void AddTrxStatistics(FENLEVEL_TRXStatsLog stats)
		{
			mTrxStatReports.Add(stats);
			try
			{
				if (TryOpen(mFilename))
				{
					CreateReport(mFilename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Create TRX statistics report exception: " + ex.Message, "RENRIREN", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Only empties the list; the PDF on disk keeps its TRX section until the next save
		/// rebuilds it.
		/// </summary>
		public void ClearTrxStatistics()
		{
			mTrxStatReports.Clear();
		}

		public void AddFATreport(FENLEVEL_FATLog fatLog)
		{
			mFatReports.Add(fatLog);
			try
			{
				if (TryOpen(mFilename))
				{
					CreateReport(mFilename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Create FAT report exception: " + ex.Message, "RENRIREN", MessageBoxButtons.OK);
			}
		}

		public void AddIRLTreport(FENLEVEL_IRLTLog irltLog)
		{
			mIrltReports.Add(irltLog);
			try
			{
				if (TryOpen(mFilename))
				{
					CreateReport(mFilename);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Create IRLT report exception: " + ex.Message, "RENRIREN", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Stops at the first section whose add fails, shows its error and returns false without
		/// calling SaveDocument, so the file on disk is not rewritten.
		/// </summary>
		private bool CreateReport(string file)
		{
			string err = null;
			CreateInstallationRecord();
			if (!mPdfReport.AddInstallationRecord(out err))
			{
				MessageBox.Show(err, "RENRIREN", MessageBoxButtons.OK);
				return false;
			}
			// Clearing first keeps repeated saves from duplicating rows that the previous call
			// already placed in the reused document.
			mPdfReport.ClearTrxStats();
			foreach (var itrxs in mTrxStatReports)
			{
				if (!mPdfReport.AddTrxStats(itrxs, out err))
				{
					MessageBox.Show(err, "RENRIREN", MessageBoxButtons.OK);
					return false;
				}
			}
			mPdfReport.ClearFATresults();
			foreach (var ifat in mFatReports)
			{
				if (!mPdfReport.AddFATresult(ifat, out err))
				{
					MessageBox.Show(err, "RENRIREN", MessageBoxButtons.OK);
					return false;
				}
			}
			mPdfReport.ClearIRLTresults();
			foreach (var IRLTreport in mIrltReports)
			{
				if (!mPdfReport.AddIRLTresult(IRLTreport, out err))
				{
					MessageBox.Show(err, "RENRIREN", MessageBoxButtons.OK);
					return false;
				}
			}
			if (!mPdfReport.SaveDocument(file, out err))
			{
				MessageBox.Show(err, "RENRIREN", MessageBoxButtons.OK);
				return false;
			}
			return true;
		}

		/// <summary>
		/// With no infrastructure connection, only the name and address are refreshed; the other
		/// base-station fields and the transceiver list keep whatever an earlier call set.
		/// </summary>
		private void CreateInstallationRecord()
		{
			int last;
			int i;

			mPdfReport.BaseStation_Name = RENRIREN.My.MyProject.Forms.frmMain.txtBsName.Text;
			mPdfReport.BaseStation_IPAddress = RENRIREN.My.MyProject.Forms.frmMain.txtBsConnection.Text;

			if (Common.mInfra != null)
			{
				mPdfReport.BaseStation_HWID = RENRIREN.My.MyProject.Forms.frmMain.txtBsHwid.Text.Trim();
				mPdfReport.BaseStation_SWID = RENRIREN.My.MyProject.Forms.frmMain.txtBsSwid.Text;
				mPdfReport.BaseStation_Hostname = RENRIREN.My.MyProject.Forms.frmMain.txtBsHostname.Text;
				mPdfReport.BaseStation_MacAddress = RENRIREN.My.MyProject.Forms.frmMain.txtBsMacAddress.Text;
				mPdfReport.BaseStation_Type = RENRIREN.My.MyProject.Forms.frmMain.txtBsType.Text;
				mPdfReport.Transceivers.Clear();
				last = Common.mInfra.mTrxParams.Length - 1;
				// Null slots in mTrxParams are skipped, so only transceivers that have parameters
				// are listed.
				for (i = 0; i <= last; i++)
				{
					if (Common.mInfra.mTrxParams[i] != null)
					{
						int port = Common.mInfra.mTrxParams[i].Port;
						var trx = new Transceiver(port);
						trx.HW_ID = Common.mInfra.mTrxParams[i].Hwid;
						trx.Type = Common.mInfra.mTrxParams[i].Type;
						trx.CableDelay = Common.mInfra.mTrxParams[i].CableDelay;
						trx.HW_Status = Common.mInfra.mTrxParams[i].HwStatusAsString;
						trx.IQ_Offset = Common.mInfra.mTrxParams[i].IqOffsetAsString;
						trx.IRLED_Status = Common.mInfra.mTrxParams[i].IrLedStatusAsString;
						trx.ReceiverThreshold = Common.mInfra.mTrxParams[i].ThresholdAsString;
						// Takes the first 17 characters; a shorter SW ID throws
						// ArgumentOutOfRangeException, which reaches the calling method's catch
						// and is shown in a message box.
						trx.SW_ID = Common.mInfra.mTrxParams[i].Swid.Substring(0, 17);
						trx.SW_Status = Common.mInfra.mTrxParams[i].SwStatusAsString;
						trx.ThresholdMultipier = Common.mInfra.mTrxParams[i].MultiplierAsString;
						trx.SnrMultipier = Common.mInfra.mTrxParams[i].SNRMultAsString;
						trx.Noise = Common.mInfra.mTrxParams[i].NoiseAsString;
						trx.OldDmMode = Common.mInfra.mTrxParams[i].OldDmModeAsString;
						trx.C3Mode = Common.mInfra.mTrxParams[i].C3ModeAsString;
						mPdfReport.Transceivers.Add(trx);
					}
				}
			}
		}

		/// <summary>
		/// Loops until the file is free (true) or the user presses Cancel (false); Retry simply
		/// checks again.
		/// </summary>
		private bool TryOpen(string file)
		{
			MsgBoxResult msgBoxResult;
			for (;;)
			{
				if (!Common.FileInUse(file))
				{
					return true;
				}
				msgBoxResult = Interaction.MsgBox("Report file is open in another program, please close it.\r\nReport will be incomplete if cancelled!", MsgBoxStyle.RetryCancel);
				if (msgBoxResult == MsgBoxResult.Cancel)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Returns the store folder through path, ending in a backslash. An empty ReportRootDir
		/// setting falls back to a Reports folder beside the executable, created on demand; a
		/// configured root must already exist.
		/// </summary>
		private bool ValidateReportPath(ref string path)
		{
			try
			{
				string pattern = "[^\\w\\.@-\\\\ ]";
				string rootpath = RENRIREN.My.MySettingsProperty.Settings.ReportRootDir;
				if (Operators.CompareString(rootpath, "", false) == 0)
				{
					rootpath = My.MyProject.Application.Info.DirectoryPath + "\\Reports\\";

					if (!My.MyProject.Computer.FileSystem.DirectoryExists(rootpath))
					{
						My.MyProject.Computer.FileSystem.CreateDirectory(rootpath);
					}
				}
				else if (!My.MyProject.Computer.FileSystem.DirectoryExists(rootpath))
				{
					MessageBox.Show("Report root directory does not exist: " + rootpath, "RENRIREN", MessageBoxButtons.OK);
					return false;
				}

				// Removes the store name's characters that fall outside the pattern's class, e.g.
				// 'Store #1/A' becomes 'Store 1A'.
				path = System.Text.RegularExpressions.Regex.Replace(RENRIREN.My.MySettingsProperty.Settings.Store, pattern, "");
				path = rootpath + path + "\\";

				if (!My.MyProject.Computer.FileSystem.DirectoryExists(path))
				{
					My.MyProject.Computer.FileSystem.CreateDirectory(path);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Create report root directory exception: " + e.Message, "RENRIREN", MessageBoxButtons.OK);
				return false;
			}
			return true;
		}
	}
}
