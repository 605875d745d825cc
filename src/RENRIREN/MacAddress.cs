/*
 * Refreshes the base station MAC address box on the main form every 10 seconds for as long as the
 * object runs. The constructor starts a BackgroundWorker whose DoWork only sleeps and reports
 * progress. The lookup itself runs in ProgressChanged, which BackgroundWorker raises on the thread
 * that started it, so form controls are touched from the UI thread when the object is created
 * there. Cancel stops the refresh.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RENRIREN
{
	public class MacAddress
	{
		private System.ComponentModel.BackgroundWorker _mWorker;

		private System.ComponentModel.BackgroundWorker mWorker
		{
			get
			{
				return this._mWorker;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(mWorker_DoWork);
				ProgressChangedEventHandler progressChangedHandler = new ProgressChangedEventHandler(ProgressChanged);
				if (this._mWorker != null)
				{
					this._mWorker.DoWork -= doWorkHandler;
					this._mWorker.ProgressChanged -= progressChangedHandler;
				}

				this._mWorker = value;
				if (this._mWorker != null)
				{
					this._mWorker.DoWork += doWorkHandler;
					this._mWorker.ProgressChanged += progressChangedHandler;
				}
			}
		}

		public MacAddress()
		{
			try
			{
				this.mWorker = new BackgroundWorker();
				this.mWorker.WorkerReportsProgress = true;
				this.mWorker.WorkerSupportsCancellation = true;
				this.mWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		private void mWorker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				while (true)
				{
					if (mWorker.CancellationPending)
						break;
					this.mWorker.ReportProgress(0);
					// Cancellation is checked once per 10-second pause, so the loop can keep
					// running for up to that long after CancelAsync.
					System.Threading.Thread.Sleep(10000);
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// The connection text is cut at the first ':', so "host:port" becomes "host". With no
		/// connection text the MAC box is cleared. When the lookup fails the box shows "n/a", so the
		/// previous station's address is not left there for the report.
		/// </summary>
		private void ProgressChanged(System.Object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			try
			{
				if (Operators.CompareString(My.MyProject.Forms.frmMain.txtBsConnection.Text, "", false) != 0)
				{
					string bsConName = My.MyProject.Forms.frmMain.txtBsConnection.Text;
					if (bsConName.Contains(":"))
					{
						int pos = bsConName.IndexOf(":");
						bsConName = bsConName.Substring(0, pos);
					}
					string hostname = My.MyProject.Forms.frmMain.txtBsHostname.Text;
					string macAdr = Common.mIpRegForm.GetMacAddress(bsConName, hostname);
					My.MyProject.Forms.frmMain.txtBsMacAddress.Text = macAdr;
				}
				else
				{
					My.MyProject.Forms.frmMain.txtBsMacAddress.Text = "";
				}
			}
			catch (Exception ex)
			{
				My.MyProject.Forms.frmMain.txtBsMacAddress.Text = "n/a";
			}
		}
		public void Cancel()
		{
			if (mWorker != null)
			{
				if (!mWorker.CancellationPending)
				{
					mWorker.CancelAsync();
					// Waits one second; since DoWork can sleep up to 10 seconds, it is assigning
					// null afterwards that stops further refreshes, because the setter unhooks
					// ProgressChanged.
					System.Threading.Thread.Sleep(1000);
				}
				mWorker.Dispose();
				mWorker = null;
			}
		}
	}
}
