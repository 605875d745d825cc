/*
 * Reads transmission statistics from every configured transceiver through the base station, one
 * unit at a time, and hands them to the report as a single log. When the form is shown it posts
 * GetStats, which first sizes the progress bar. Each TRX50 then has a memory block dumped in
 * 64-byte chunks, while every other type has a run of parameters read with one command each. From
 * that data GetStats decodes a frame count and, for TRX50 only, a transmission time. The form
 * stays disabled during the reads and ends the dialog by setting DialogResult to OK, or to Abort
 * after any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using InfraStructureUtility;
using PDFReport;
using PDFReport.Infra;

namespace RENRIREN
{
	public partial class frmTrxGetStats
	{
		public frmTrxGetStats()
		{
			Shown += new EventHandler(frmTrxGetStats_Shown);
			InitializeComponent();
		}

		// IDs of the first non-ID and last non-ID TRX parameter, which are allowed to be read with a single
		// TRX DAQ command.
		private const int cStartParamId = 20;

		private const int cEndParamId = 33;

		// Maximum number of bytes read from TRX50 with a single command.
		private const int cBytesToRead = 64;

		/// <summary>
		/// Size of the TRX50 statistics block; 2048 / cBytesToRead gives 32 read commands per
		/// TRX50, which is also that unit's share of the progress bar.
		/// </summary>
		private const int cStatsSize = 2048;
		/// <summary>
		/// Memory address of the first statistics byte; GetStatsTrx50 advances it by each chunk it
		/// reads.
		/// </summary>
		private const int cStatsStartAddr = 50176;

		private void GetStats()
		{
			DialogResult res = default;
			try
			{
				checked
				{
					// The reads below run synchronously on the UI thread, so the form is disabled
					// to ignore input until the finally block re-enables it.
					Enabled = false;
					ProgressBar1.Value = 0;
					ProgressBar1.Refresh();

					// This must equal the total number of progress increments, or setting Value
					// past Maximum throws. One TRX50 and one other unit give 32 + 14 = 46. The
					// 14 holds only while TRXPAR_STAT1 equals cStartParamId.
					int maxValue = 0;
					foreach (TrxParams trxParam in Common.mInfra.mTrxParams)
					{
						if (trxParam is not null)
						{
							if (trxParam.TypeAsEnum == TrxParams.eType.TRX50)
							{
								// Read 2048 B in total with 64 B / cmd
								maxValue = (int)Math.Round(maxValue + ((double)cStatsSize / cBytesToRead));
							}
							else
							{
								// Last TRX parameter has ID 33
								maxValue = maxValue + (cEndParamId - cStartParamId + 1);
							}
						}
					}

					ProgressBar1.Maximum = maxValue;

					// Clearing happens before any read, and AddTrxStatistics is reached only after
					// every unit succeeds, so on a failure partway this log is never added.
					Common.mReport.ClearTrxStatistics();
					var log = new FENLEVEL_TRXStatsLog();
					foreach (TrxParams trxParam in Common.mInfra.mTrxParams)
					{
						if (trxParam is not null)
						{
							// A fresh list for each unit, so the byte offsets below index into
							// that unit's data only.
							var byteList = new List<byte> { };
							uint frames;
							uint time;
							if (trxParam.TypeAsEnum == TrxParams.eType.TRX50)
							{
								byteList.AddRange(GetStatsTrx50(trxParam.Port));
								// Bytes 32–35 hold the frame count with the least significant byte
								// first, and bytes 28–31 hold the time the same way; for example,
								// bytes 32..35 = 0x10,0x00,0x00,0x00 give frames = 16.
								frames = (uint)byteList[35] << 24;
								frames = frames + (uint)(byteList[34] << 16);
								frames = frames + (uint)(byteList[33] << 8);
								frames = frames + byteList[32];
								time = (uint)byteList[31] << 24;
								time = time + (uint)(byteList[30] << 16);
								time = time + (uint)(byteList[29] << 8);
								time = time + byteList[28];
							}
							else
							{
								InfraStructureCmdRsp.TRX_PARAM_ID id = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STAT1;
								// Unlike the TRX50 path, progress is advanced here in the caller,
								// once per parameter read.
								do
								{
									byteList.AddRange(GetStatTrx40(trxParam.Port, id));
									ProgressBar1.Value = ProgressBar1.Value + 1;
									ProgressBar1.Refresh();
									id = (InfraStructureCmdRsp.TRX_PARAM_ID)((int)id + 1);
								}
								while ((int)id <= cEndParamId);

								// Here the frame count comes from bytes 4–7 of the concatenated
								// responses, most significant byte first: 0x00,0x00,0x01,0x00
								// gives 256. No time is read on this path, so it is reported as 0.
								frames = (uint)byteList[4] << 24;
								frames = frames + (uint)(byteList[5] << 16);
								frames = frames + (uint)(byteList[6] << 8);
								frames = frames + byteList[7];
								time = 0;
							}

							// Transceivers are numbered one above their port.
							var trx = new Transceiver(trxParam.Port + 1);
							trx.HW_ID = trxParam.Hwid;
							trx.SW_ID = trxParam.Swid;
							trx.Type = trxParam.Type;
							trx.TotalFramesSent = frames;
							trx.TransmissionTime = time;

							log.Transceivers.Add(trx);
						}
					}

					Common.mReport.AddTrxStatistics(log);
					res = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				checked
				{
					// Abort tells the caller that statistics were not collected; the message box
					// shows the underlying command error.
					res = DialogResult.Abort;
					Interaction.MsgBox(ex.Message, Constants.vbCritical);
				}
			}
			finally
			{
				// Runs on success and failure alike; assigning DialogResult ends the modal dialog.
				Enabled = true;
				DialogResult = res;
			}
		}

		/// <summary>
		/// Reads one parameter from a non-TRX50 unit and returns its raw data bytes. An exception
		/// code in the response is thrown as an error carrying the code in hex, which GetStats
		/// catches.
		/// </summary>
		private byte[] GetStatTrx40(byte port, InfraStructureCmdRsp.TRX_PARAM_ID id)
		{
			var cmd = new InfraStructureCmdRsp.TRXGetParam();
			cmd.Address = port;
			cmd.Broadcast = false;
			cmd.ParamID = id;
			CommPackets.BSResponseFrame rsp = Common.mInfra.mBasestation.SendTrxCommand(cmd);
			if (rsp.Exception != CommPackets.Exceptions.None)
			{
				throw new Exception("TRX get statistics failed. TRX get param got exception: 0x" + Utility.ToBHex(rsp.Exception));
			}

			return rsp.DataBytes;
		}

		private byte[] GetStatsTrx50(byte port)
		{
			checked
			{
				var statistics_array = new byte[cStatsSize];
				var cmd = new InfraStructureCmdRsp.TRXReadMem();
				cmd.Address = port;
				cmd.Broadcast = false;
				int addr = cStatsStartAddr;
				int bytesToRead = cStatsSize;
				cmd.MemType = InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_FWUPGRADE;
				int arrayOffset = 0;
				// Each pass reads min(remaining, 64) bytes at addr into the array at the matching
				// offset, then advances both. With 2048 bytes that is 32 full chunks, one progress
				// step each.
				do
				{
					int currentBytesToRead;
					if (bytesToRead < cBytesToRead)
					{
						currentBytesToRead = bytesToRead;
					}
					else
					{
						currentBytesToRead = cBytesToRead;
					}

					cmd.StartAddress = addr;
					// The count fits the byte field because it never exceeds cBytesToRead.
					cmd.NofBytesToRead = (byte)currentBytesToRead;
					CommPackets.BSResponseFrame rsp = Common.mInfra.mBasestation.SendTrxCommand(cmd);
					if (rsp.Exception != CommPackets.Exceptions.None)
					{
						throw new Exception("TRX50 memory dump failed. TRX read mem got exception: 0x" + Utility.ToBHex(rsp.Exception));
					}
					else if (rsp.Length != currentBytesToRead)
					{
						// A reply of the wrong length is rejected before the copy, so each chunk
						// fills exactly its own slot in the array.
						throw new Exception("TRX50 memory dump failed. TRX read mem invalid response lenght. Lenght: " + Conversions.ToString(rsp.Length));
					}

					Buffer.BlockCopy(rsp.DataBytes, 0, statistics_array, arrayOffset, currentBytesToRead);
					addr = addr + currentBytesToRead;
					bytesToRead = bytesToRead - currentBytesToRead;
					arrayOffset = arrayOffset + currentBytesToRead;
					ProgressBar1.Value = ProgressBar1.Value + 1;
					ProgressBar1.Refresh();
				}
				while (bytesToRead > 0);

				return statistics_array;
			}
		}

		private void frmTrxGetStats_Shown(object sender, EventArgs e)
		{
			// Mono raises Shown before the modal loop runs, and that loop sees the DialogResult
			// only after a message: posted, GetStats runs inside the loop, as on .NET.
			BeginInvoke(new Action(GetStats));
		}
	}
}
