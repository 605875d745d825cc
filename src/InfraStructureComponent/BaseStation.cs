/*
 * Drives one base station over a serial link. A CommInterface carries the bytes, a
 * SerCommFrameParser splits them into frames, and a CommQueue built from both is handed to the
 * shared BSCommands object, which every send method here calls. ConnectTo or ConnectToSerial must
 * run first, because boot and the scans dereference that queue. Frames the queue raises on its own
 * FrameReceived event become BSResponseFrame objects and are raised again as FrameReceived, or go
 * to CorruptFrameReceived as raw bytes when conversion throws. Booting writes hex records into
 * device RAM and starts them, and the scans probe addresses with a status request and rebuild the
 * transceiver collection from the answers.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;
using CommPackets;
using InfraStructureCmdRsp;
using InfraStructureUtility;
using LowLevelComm;
namespace InfraStructureComponent
{
	/// <summary>
	/// One BSCommands instance is shared by the station, the broadcast command objects of both
	/// collections and every transceiver or beacon added later, so all of them use whichever queue
	/// the latest connect assigned.
	/// </summary>
	public class BaseStation : IsSubDevice
	{
		public delegate void FrameReceivedEventHandler(BSResponseFrame frame);

		/// <summary>
		/// Receives the raw bytes of a frame that CreateBSResponse could not convert.
		/// </summary>
		public delegate void CorruptFrameReceivedEventHandler(byte[] frameBytes);

		public delegate void ScanForTRXReceivedEventHandler(string mess);

		/// <summary>
		/// Sets the probe count and the progress divisor of ScanForTransceiversReportProgress; the
		/// other two scans use 8 fixed addresses or a count the caller gives.
		/// </summary>
		public const int MAX_NOF_PORTS = 32;

		public const int MAX_NOF_CABLEINDEX = 4;

		private BSCommands moBSCommands;

		private TransceiverCollection moTransceivers;

		private BeaconCollection moBeacons;

		/// <summary>
		/// Backing field; code goes through the moInterface property so that its setter can move
		/// the BytesReceived subscription.
		/// </summary>
		[AccessedThroughProperty("moInterface")]
		private CommInterface _moInterface;

		[AccessedThroughProperty("moQueue")]
		private CommQueue _moQueue;

		private FrameParser moParser;

		/// <summary>
		/// Cached flag; it is refreshed only by the connect methods, Disconnect and reads of
		/// Connected.
		/// </summary>
		private bool mblnConnected;

		private BaseStationParameters moParameters;

		private eBSGENERATION moGeneration;

		private eBSTYPE moType;

		private BaseStation.FrameReceivedEventHandler FrameReceivedEvent;

		private BaseStation.CorruptFrameReceivedEventHandler CorruptFrameReceivedEvent;

		private BaseStation.ScanForTRXReceivedEventHandler ScanForTRXReceivedEvent;

		/// <summary>
		/// The setter unsubscribes from the old interface before storing the new one; a freshly
		/// built delegate still removes the earlier one because delegates compare by target and
		/// method. Synchronized makes concurrent swaps run one at a time.
		/// </summary>
		private CommInterface moInterface
		{
			get
			{
				return this._moInterface;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CommInterface.BytesReceivedEventHandler handler = new CommInterface.BytesReceivedEventHandler(this.moInterface_BytesReceived);
				if (this._moInterface != null)
				{
					this._moInterface.BytesReceived -= handler;
				}
				this._moInterface = value;
				if (this._moInterface != null)
				{
					this._moInterface.BytesReceived += handler;
				}
			}
		}

		/// <summary>
		/// Same pattern for the queue, moving both the Exception and FrameReceived subscriptions;
		/// assigning null, as Disconnect does, only detaches.
		/// </summary>
		private CommQueue moQueue
		{
			get
			{
				return this._moQueue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CommQueue.ExceptionEventHandler exceptionHandler = new CommQueue.ExceptionEventHandler(this.moQueue_Exception);
				CommQueue.FrameReceivedEventHandler frameReceivedHandler = new CommQueue.FrameReceivedEventHandler(this.moQueue_FrameReceived);
				if (this._moQueue != null)
				{
					this._moQueue.Exception -= exceptionHandler;
					this._moQueue.FrameReceived -= frameReceivedHandler;
				}
				this._moQueue = value;
				if (this._moQueue != null)
				{
					this._moQueue.Exception += exceptionHandler;
					this._moQueue.FrameReceived += frameReceivedHandler;
				}
			}
		}

		/// <summary>
		/// Lock-free add: combine with the current list and publish with CompareExchange, retrying
		/// if another thread changed the field between the read and the swap. The remove accessor
		/// and the other two events use the same loop.
		/// </summary>
		public event BaseStation.FrameReceivedEventHandler FrameReceived
		{
			add
			{
				BaseStation.FrameReceivedEventHandler frameReceivedEventHandler = this.FrameReceivedEvent;
				BaseStation.FrameReceivedEventHandler frameReceivedEventHandler2;
				do
				{
					frameReceivedEventHandler2 = frameReceivedEventHandler;
					BaseStation.FrameReceivedEventHandler value2 = (BaseStation.FrameReceivedEventHandler)Delegate.Combine(frameReceivedEventHandler2, value);
					frameReceivedEventHandler = Interlocked.CompareExchange<BaseStation.FrameReceivedEventHandler>(ref this.FrameReceivedEvent, value2, frameReceivedEventHandler2);
				}
				while (frameReceivedEventHandler != frameReceivedEventHandler2);
			}
			remove
			{
				BaseStation.FrameReceivedEventHandler frameReceivedEventHandler = this.FrameReceivedEvent;
				BaseStation.FrameReceivedEventHandler frameReceivedEventHandler2;
				do
				{
					frameReceivedEventHandler2 = frameReceivedEventHandler;
					BaseStation.FrameReceivedEventHandler value2 = (BaseStation.FrameReceivedEventHandler)Delegate.Remove(frameReceivedEventHandler2, value);
					frameReceivedEventHandler = Interlocked.CompareExchange<BaseStation.FrameReceivedEventHandler>(ref this.FrameReceivedEvent, value2, frameReceivedEventHandler2);
				}
				while (frameReceivedEventHandler != frameReceivedEventHandler2);
			}
		}

		public event BaseStation.CorruptFrameReceivedEventHandler CorruptFrameReceived
		{
			add
			{
				BaseStation.CorruptFrameReceivedEventHandler corruptFrameReceivedEventHandler = this.CorruptFrameReceivedEvent;
				BaseStation.CorruptFrameReceivedEventHandler corruptFrameReceivedEventHandler2;
				do
				{
					corruptFrameReceivedEventHandler2 = corruptFrameReceivedEventHandler;
					BaseStation.CorruptFrameReceivedEventHandler value2 = (BaseStation.CorruptFrameReceivedEventHandler)Delegate.Combine(corruptFrameReceivedEventHandler2, value);
					corruptFrameReceivedEventHandler = Interlocked.CompareExchange<BaseStation.CorruptFrameReceivedEventHandler>(ref this.CorruptFrameReceivedEvent, value2, corruptFrameReceivedEventHandler2);
				}
				while (corruptFrameReceivedEventHandler != corruptFrameReceivedEventHandler2);
			}
			remove
			{
				BaseStation.CorruptFrameReceivedEventHandler corruptFrameReceivedEventHandler = this.CorruptFrameReceivedEvent;
				BaseStation.CorruptFrameReceivedEventHandler corruptFrameReceivedEventHandler2;
				do
				{
					corruptFrameReceivedEventHandler2 = corruptFrameReceivedEventHandler;
					BaseStation.CorruptFrameReceivedEventHandler value2 = (BaseStation.CorruptFrameReceivedEventHandler)Delegate.Remove(corruptFrameReceivedEventHandler2, value);
					corruptFrameReceivedEventHandler = Interlocked.CompareExchange<BaseStation.CorruptFrameReceivedEventHandler>(ref this.CorruptFrameReceivedEvent, value2, corruptFrameReceivedEventHandler2);
				}
				while (corruptFrameReceivedEventHandler != corruptFrameReceivedEventHandler2);
			}
		}

		public event BaseStation.ScanForTRXReceivedEventHandler ScanForTRXReceived
		{
			add
			{
				BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler = this.ScanForTRXReceivedEvent;
				BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler2;
				do
				{
					scanForTRXReceivedEventHandler2 = scanForTRXReceivedEventHandler;
					BaseStation.ScanForTRXReceivedEventHandler value2 = (BaseStation.ScanForTRXReceivedEventHandler)Delegate.Combine(scanForTRXReceivedEventHandler2, value);
					scanForTRXReceivedEventHandler = Interlocked.CompareExchange<BaseStation.ScanForTRXReceivedEventHandler>(ref this.ScanForTRXReceivedEvent, value2, scanForTRXReceivedEventHandler2);
				}
				while (scanForTRXReceivedEventHandler != scanForTRXReceivedEventHandler2);
			}
			remove
			{
				BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler = this.ScanForTRXReceivedEvent;
				BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler2;
				do
				{
					scanForTRXReceivedEventHandler2 = scanForTRXReceivedEventHandler;
					BaseStation.ScanForTRXReceivedEventHandler value2 = (BaseStation.ScanForTRXReceivedEventHandler)Delegate.Remove(scanForTRXReceivedEventHandler2, value);
					scanForTRXReceivedEventHandler = Interlocked.CompareExchange<BaseStation.ScanForTRXReceivedEventHandler>(ref this.ScanForTRXReceivedEvent, value2, scanForTRXReceivedEventHandler2);
				}
				while (scanForTRXReceivedEventHandler != scanForTRXReceivedEventHandler2);
			}
		}

		/// <summary>
		/// Opens comm only if it is closed, then builds a fresh parser and queue over it. It leaves
		/// the queue's timeout as the queue sets it, and CommandDepth is 1 whatever DefaultCmdDepth
		/// would give.
		/// </summary>
		public void ConnectTo(CommInterface comm)
		{
			if (!comm.IsOpen)
			{
				comm.Open();
			}
			this.moInterface = comm;
			this.moParser = new SerCommFrameParser();
			this.moQueue = new CommQueue(this.moInterface, this.moParser);
			this.moQueue.CommandDepth = 1;
			this.mblnConnected = true;
			// BSCommands receives the queue last, after the connected flag is set.
			this.moBSCommands.CommandQueue = this.moQueue;
		}

		public void ConnectToSerial(string PortName, int BaudRate, int DataBits, StopBits StopBits, Parity Parity)
		{
			// Closing first releases the previous queue and port and detaches their handlers
			// through the property setters before the new port is opened.
			this.Disconnect();
			SerialCommInterface serialInterface = new SerialCommInterface
			{
				PortName = PortName,
				BaudRate = BaudRate,
				DataBits = DataBits,
				StopBits = StopBits,
				Parity = Parity
			};
			serialInterface.Open();
			this.moInterface = serialInterface;
			this.moParser = new SerCommFrameParser();
			this.moQueue = new CommQueue(this.moInterface, this.moParser);
			this.moQueue.CommandDepth = 1;
			this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			this.mblnConnected = true;
			this.moBSCommands.CommandQueue = this.moQueue;
		}

		/// <summary>
		/// Closes the queue before the interface it was built on. Each step is skipped when its
		/// object is already null, so calling this twice or before any connect does nothing.
		/// BSCommands keeps its reference to the closed queue.
		/// </summary>
		public void Disconnect()
		{
			if (this.moQueue != null)
			{
				this.moQueue.Flush();
				this.moQueue.Close();
				this.moQueue = null;
			}
			if (this.moParser != null)
			{
				this.moParser = null;
			}
			if (this.moInterface != null)
			{
				this.moInterface.Flush();
				this.moInterface.Close();
				this.moInterface = null;
			}
			this.mblnConnected = false;
		}

		/// <summary>
		/// Works the flag out again from IsOpen on each read, so a port closed elsewhere reads
		/// false. The scan loops test the mblnConnected field directly, which changes only on
		/// connect, on disconnect or on a read of this property.
		/// </summary>
		public bool Connected
		{
			get
			{
				if (this.moInterface != null)
				{
					if (this.moInterface.IsOpen)
					{
						this.mblnConnected = true;
					}
					else
					{
						this.mblnConnected = false;
					}
				}
				else
				{
					this.mblnConnected = false;
				}
				return this.mblnConnected;
			}
		}

		public eBSGENERATION Generation
		{
			get
			{
				return this.moGeneration;
			}
			set
			{
				this.moGeneration = value;
			}
		}

		/// <summary>
		/// BSE32_KERNEL414 also yields "BSE32", NTRX yields "nTRX", and UNKNOWN or any unlisted
		/// value yields "Unknown".
		/// </summary>
		public string TypeStr
		{
			get
			{
				string typeName;
				if (this.Type == eBSTYPE.BS)
				{
					typeName = "BS";
				}
				else
				{
					if (this.Type == eBSTYPE.BSE32)
					{
						typeName = "BSE32";
					}
					else
					{
						if (this.Type == eBSTYPE.MBS)
						{
							typeName = "MBS";
						}
						else
						{
							if (this.Type == eBSTYPE.UBS)
							{
								typeName = "UBS";
							}
							else
							{
								if (this.Type == eBSTYPE.NTRX)
								{
									typeName = "nTRX";
								}
								else
								{
									if (this.Type == eBSTYPE.BSE3)
									{
										typeName = "BSE3";
									}
									else
									{
										if (this.Type == eBSTYPE.BSE32L)
										{
											typeName = "BSE32L";
										}
										else
										{
											if (this.Type == eBSTYPE.BSE32_KERNEL414)
											{
												typeName = "BSE32";
											}
											else
											{
												if (this.Type == eBSTYPE.UTRX)
												{
													typeName = "µTRX";
												}
												else
												{
													if (this.Type == eBSTYPE.CALLISTO)
													{
														typeName = "CALLISTO";
													}
													else
													{
														typeName = "Unknown";
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				return typeName;
			}
		}

		public eBSTYPE Type
		{
			get
			{
				return this.moType;
			}
			set
			{
				this.moType = value;
			}
		}

		public BaseStationParameters Parameters
		{
			get
			{
				return this.moParameters;
			}
			set
			{
				this.moParameters = value;
			}
		}

		public BSCommands Commands
		{
			get
			{
				return this.moBSCommands;
			}
		}

		public CommQueue CommandQueue
		{
			get
			{
				return this.moQueue;
			}
			private set
			{
				this.moQueue = value;
			}
		}

		public CommInterface CommunicationInterface
		{
			get
			{
				return this.moInterface;
			}
		}

		/// <summary>
		/// Both collections get a TRXCommands built with true and address -1, while each added
		/// device gets false and its own address. The parameters object gets a back-reference to
		/// this station. Generation starts at IS3 and the send mode at PP4 until a caller changes
		/// them.
		/// </summary>
		public BaseStation()
		{
			this.moType = eBSTYPE.UNKNOWN;
			this.moTransceivers = new TransceiverCollection();
			this.moBeacons = new BeaconCollection();
			this.moBSCommands = new BSCommands();
			this.moTransceivers.Commands = new TRXCommands(this.moBSCommands, true, -1);
			this.moBeacons.Commands = new TRXCommands(this.moBSCommands, true, -1);
			this.moParameters = new BaseStationParameters();
			this.moParameters.BaseStation = this;
			this.Generation = eBSGENERATION.IS3;
			this.Commands.ProtocolSendMode = PROTOCOL_SEND_MODE.PP4;
			this.Type = eBSTYPE.UNKNOWN;
		}

		public TransceiverCollection Transceivers
		{
			get
			{
				return this.moTransceivers;
			}
		}

		public BeaconCollection Beacons
		{
			get
			{
				return this.moBeacons;
			}
		}

		/// <summary>
		/// Only reported; neither connect method applies it. Example: a BSE3 gives 5, a CALLISTO
		/// 10, and MBS, NTRX or UNKNOWN fall to 1.
		/// </summary>
		public int DefaultCmdDepth
		{
			get
			{
				int result;
				switch (this.moType)
				{
				case eBSTYPE.BS:
				case eBSTYPE.UBS:
				case eBSTYPE.UTRX:
				case eBSTYPE.CALLISTO:
					result = 10;
					break;
				case eBSTYPE.BSE32:
				case eBSTYPE.BSE3:
				case eBSTYPE.BSE32L:
				case eBSTYPE.BSE32_KERNEL414:
					result = 5;
					break;
				default:
					result = 1;
					break;
				}
				return result;
			}
		}

		/// <summary>
		/// The result byte from BSCommands is discarded here and in the request-frame overload;
		/// callers get only the response frame.
		/// </summary>
		public BSResponseFrame SendCommand(BSCommand cmd)
		{
			byte theResult = 0;
			return this.moBSCommands.SendCommand(cmd, ref theResult);
		}

		/// <summary>
		/// The overloads pick the BSCommands path: with a port, LocalTrxCmd2; without one,
		/// LocalTrxCmd; a TRXGetParam goes to TrxGetPar, which the IS2 scan branch uses.
		/// </summary>
		public BSResponseFrame SendTrxCommand(TRXCommand cmd, int port)
		{
			return this.moBSCommands.LocalTrxCmd2(cmd, port);
		}

		public BSResponseFrame SendTrxCommand(TRXCommand cmd)
		{
			return this.moBSCommands.LocalTrxCmd(cmd);
		}

		public BSResponseFrame SendTrxCommand(TRXGetParam trxParam)
		{
			return this.moBSCommands.TrxGetPar(trxParam);
		}

		public BSResponseFrame SendCommand(BSRequestFrame reqFrame)
		{
			byte theResult = 0;
			return this.moBSCommands.SendCommand(reqFrame, ref theResult);
		}

		public bool Boot(string fileName, bool waitForInfrastructure)
		{
			return this.BootReportProgress(fileName, waitForInfrastructure, null, null);
		}

		/// <summary>
		/// Reads the hex file, tests and zeroes RAM under a 4000 ms timeout, writes each record
		/// with WriteMem at the default timeout, checksums, then runs Go with the file's start
		/// address and waits a fixed time. worker and e may both be null; e is touched only when
		/// worker is set and cancellation is pending.
		/// </summary>
		public bool BootReportProgress(string fileName, bool waitForInfrastructure, BackgroundWorker worker, DoWorkEventArgs e)
		{
			SourceLevels level = MyTrace.Trace.Switch.Level;
			try
			{
				int startAddress = 0;
				// startAddress receives a start address from the hex reader, which is later passed to Go.
				ArrayList hexRecords = Utility.ReadHexFile(fileName, ref startAddress);
				// The RAM test and fill of 16384..64895 get the longer timeout, and a 500 ms pause
				// follows each.
				this.moQueue.Timeout = 4000L;
				if (worker != null)
				{
					worker.ReportProgress(0, "Testing RAM");
				}
				this.moBSCommands.RamTest(16384, 64895);
				Thread.Sleep(500);
				if (worker != null)
				{
					worker.ReportProgress(0, "Erase RAM contents");
				}
				this.moBSCommands.FillMem(16384, 64895, 0);
				Thread.Sleep(500);
				this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
				MyTrace.TraceEvent(TraceEventType.Warning, 1, "Minimizing trace output during TRXD boot");
				MyTrace.Trace.Flush();
				// Tracing is lowered to errors only while records are written. The normal path,
				// the cancel path and an exception all restore the level saved on entry.
				MyTrace.Trace.Switch.Level = SourceLevels.Error;
				// Held as doubles so the percentage is not integer division: after 50 of 200
				// records the worker gets round(50/200*100) = 25.
				double recordCount = hexRecords.Count;
				double recordsWritten = 0.0;
				int bytesWritten = 0;
				IEnumerator enumerator = hexRecords.GetEnumerator();
				while (enumerator.MoveNext())
				{
					// Element 0 of a record is the address and the rest are data bytes, so a
					// record of 17 elements writes 16 bytes. Conversions.ToByte throws on a value
					// above 255 and the checked block throws on overflow; either goes to the
					// catch.
					ArrayList record = (ArrayList)enumerator.Current;
					byte[] data = new byte[record.Count - 1];
					checked
					{
						int lastIndex = record.Count - 2;
						for (int i = 0; i <= lastIndex; i++)
						{
							data[i] = Conversions.ToByte(record[1 + i]);
						}
						int address = Conversions.ToInteger(record[0]);
						this.moBSCommands.WriteMem(BS_MEMTYPE.MEM_RAM, address, record.Count - 1, data);
						recordsWritten += 1.0;
						bytesWritten += record.Count - 1;
						if (worker != null)
						{
							// Strings.Format pads the byte count to five digits, so 512 shows as
							// "00512".
							worker.ReportProgress((int)Math.Round(recordsWritten / recordCount * 100.0), "Downloading Application:" + Strings.Format(bytesWritten, "00000") + " bytes written");
							// Cancellation is checked only after a record is written, so the
							// device is left partly loaded and never started before false is
							// returned.
							if (worker.CancellationPending)
							{
								e.Cancel = true;
								MyTrace.Trace.Switch.Level = level;
								return false;
							}
						}
					}
				}
				MyTrace.Trace.Switch.Level = level;
				// The checksum covers 16384..49151, again under the 4000 ms timeout.
				this.moQueue.Timeout = 4000L;
				this.moBSCommands.CalcSum(16384, 49151);
				this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
				this.moBSCommands.Go(startAddress);
				// Fixed waits with no reply check or cancellation test: 100 steps of 400 ms, about
				// 40 s, with infrastructure, or 100 of 20 ms, about 2 s, without; the step number
				// is the progress percentage.
				if (waitForInfrastructure)
				{
					int waitStep = 1;
					do
					{
						if (worker != null)
						{
							worker.ReportProgress(waitStep, "Waiting for infrastructure...");
						}
						Thread.Sleep(400);
						checked
						{
							waitStep++;
						}
					}
					while (waitStep <= 100);
				}
				else
				{
					int waitStep = 1;
					do
					{
						if (worker != null)
						{
							worker.ReportProgress(waitStep, "Waiting for Base Station...");
						}
						Thread.Sleep(20);
						checked
						{
							waitStep++;
						}
					}
					while (waitStep <= 100);
				}
			}
			catch (Exception ex)
			{
				// The queue timeout may still be 4000 ms here if the failure came during the RAM
				// test, the fill or the checksum.
				MyTrace.TraceEvent(TraceEventType.Error, 1, "Boot failed, exception=" + ex.Message);
				MyTrace.Trace.Switch.Level = level;
				throw ex;
			}
			return true;
		}

		public bool Reset()
		{
			return false;
		}

		private void moInterface_BytesReceived(ref byte[] dataBytes)
		{
		}

		/// <summary>
		/// Queue exceptions are only traced, not passed on to callers.
		/// </summary>
		private void moQueue_Exception(long value, string descripton)
		{
			MyTrace.TraceEvent(TraceEventType.Error, 1, "Got exception from command queue, description:" + descripton);
		}

		/// <summary>
		/// The cast assumes the SerCommFrameParser that both connect methods install; it sits
		/// outside the try, so any other frame type throws. Frames that CreateBSResponse rejects
		/// reach only CorruptFrameReceived. Each handler is copied to a local so a concurrent
		/// remove cannot null it between the test and the call.
		/// </summary>
		private void moQueue_FrameReceived(CommFrame aFrame)
		{
			MyTrace.TraceEvent(TraceEventType.Information, 1, "Got a comm packet from the queue");
			SerCommFrame serCommFrame = (SerCommFrame)aFrame;
			BSResponseFrame responseFrame;
			try
			{
				responseFrame = serCommFrame.CreateBSResponse();
			}
			catch (Exception)
			{
				byte[] bytes = serCommFrame.AsByteBuffer();
				BaseStation.CorruptFrameReceivedEventHandler corruptFrameReceivedEventHandler = this.CorruptFrameReceivedEvent;
				if (corruptFrameReceivedEventHandler != null)
				{
					corruptFrameReceivedEventHandler(bytes);
				}
				return;
			}
			BaseStation.FrameReceivedEventHandler frameReceivedEventHandler = this.FrameReceivedEvent;
			if (frameReceivedEventHandler != null)
			{
				frameReceivedEventHandler(responseFrame);
			}
		}

		/// <summary>
		/// Has no duplicate check; the new device's TRXCommands shares moBSCommands and targets
		/// address.
		/// </summary>
		public void AddTransceiver(byte port, byte address)
		{
			Transceiver transceiver = new Transceiver();
			transceiver.Address = address;
			transceiver.Commmands = new TRXCommands(this.moBSCommands, false, address);
			this.moTransceivers.Add(transceiver);
		}

		/// <summary>
		/// Same as AddTransceiver but builds a Transceiver45, the type that ScanForTransceivers
		/// adds.
		/// </summary>
		public void AddTransceiver45(byte port, byte address)
		{
			Transceiver45 transceiver = new Transceiver45();
			transceiver.Address = address;
			transceiver.Commmands = new TRXCommands(this.moBSCommands, false, address);
			this.moTransceivers.Add(transceiver);
		}

		/// <summary>
		/// Builds a Transceiver50, the type that ScanForTransceiversParameterized adds.
		/// </summary>
		public void AddTransceiver50(byte port, byte address)
		{
			Transceiver50 transceiver = new Transceiver50();
			transceiver.Address = address;
			transceiver.Commmands = new TRXCommands(this.moBSCommands, false, address);
			this.moTransceivers.Add(transceiver);
		}

		/// <summary>
		/// Beacons go into their own collection, which no scan here clears or fills.
		/// </summary>
		public void AddBeacon(byte port, byte address)
		{
			Beacon beacon = new Beacon();
			beacon.Address = address;
			beacon.Commmands = new TRXCommands(this.moBSCommands, false, address);
			this.moBeacons.Add(beacon);
		}

		/// <summary>
		/// Rebuilds the list by probing addresses 0 through 7 with a status request; Exception 0
		/// counts as found and adds a Transceiver45. IS2 sends through TrxGetPar and other
		/// generations through LocalTrxCmd2 with the port. The queue must exist, since its timeout
		/// is set before the loop.
		/// </summary>
		public void ScanForTransceivers()
		{
			this.moTransceivers.Clear();
			this.moQueue.Timeout = 4000L;
			checked
			{
				int port = 0;
				do
				{
					TRXGetParam trxGetParam = new TRXGetParam();
					trxGetParam.ParamID = TRX_PARAM_ID.TRXPAR_STATUS;
					trxGetParam.Broadcast = false;
					trxGetParam.Address = (byte)port;
					try
					{
						MyTrace.TraceEvent(TraceEventType.Information, 1, "Scanning for TRX on port:" + Conversion.Str(port));
						if (!this.mblnConnected)
						{
							// Leaves the loop at the first port found while disconnected; the
							// default timeout is still restored after the loop.
							break;
						}
						BSResponseFrame responseFrame;
						if (this.Generation == eBSGENERATION.IS2)
						{
							responseFrame = this.SendTrxCommand(trxGetParam);
						}
						else
						{
							responseFrame = this.SendTrxCommand(trxGetParam, port);
						}
						// ScanForTRXReceived fires for found and not-found answers, but not when
						// the send throws. Conversion.Str puts a leading space before non-negative
						// numbers, so the text reads "TRX found on port: 3".
						string mess;
						if (responseFrame.Exception == 0)
						{
							mess = "TRX found on port:" + Conversion.Str(port);
							MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Found on port:" + Conversion.Str(port));
							this.AddTransceiver45((byte)port, (byte)port);
						}
						else
						{
							mess = "No TRX found on port:" + Conversion.Str(port);
							MyTrace.TraceEvent(TraceEventType.Information, 1, string.Concat(new string[]{"Scan for TRX: Not found on port:", Conversion.Str(port), " (response=", Conversion.Str(responseFrame.Exception), ")"}));
						}
						BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler = this.ScanForTRXReceivedEvent;
						if (scanForTRXReceivedEventHandler != null)
						{
							scanForTRXReceivedEventHandler(mess);
						}
					}
					catch (Exception)
					{
						MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Not found on port:" + Conversion.Str(port) + " (exception)");
					}
					port++;
				}
				while (port <= 7);
				this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			}
		}

		/// <summary>
		/// Probes only indexes whose quickScan entry is true, so quickScan needs at least maxPorts
		/// entries, and a maxPorts of 0 probes nothing. Every generation goes through TrxGetPar,
		/// and each hit adds a Transceiver50.
		/// </summary>
		public void ScanForTransceiversParameterized(int maxPorts, bool[] quickScan)
		{
			this.moTransceivers.Clear();
			this.moQueue.Timeout = 4000L;
			int lastPort = checked(maxPorts - 1);
			checked
			{
				for (int i = 0; i <= lastPort; i++)
				{
					if (quickScan[i])
					{
						TRXGetParam trxGetParam = new TRXGetParam();
						trxGetParam.ParamID = TRX_PARAM_ID.TRXPAR_STATUS;
						trxGetParam.Broadcast = false;
						trxGetParam.Address = (byte)i;
						try
						{
							MyTrace.TraceEvent(TraceEventType.Information, 1, "Scanning for TRX on port:" + Conversion.Str(i));
							if (!this.mblnConnected)
							{
								break;
							}
							BSResponseFrame responseFrame = this.SendTrxCommand(trxGetParam);
							if (responseFrame.Exception == 0)
							{
								// Messages count from 1 while the address counts from 0, so
								// address 2 is reported as port 3. Only found transceivers raise
								// ScanForTRXReceived.
								string mess = "TRX found on port:" + Conversion.Str(i + 1);
								MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Found on port:" + Conversion.Str(i + 1));
								this.AddTransceiver50((byte)i, (byte)i);
								BaseStation.ScanForTRXReceivedEventHandler scanForTRXReceivedEventHandler = this.ScanForTRXReceivedEvent;
								if (scanForTRXReceivedEventHandler != null)
								{
									scanForTRXReceivedEventHandler(mess);
								}
							}
							else
							{
								string mess = "No TRX found on port:" + Conversion.Str(i + 1);
								MyTrace.TraceEvent(TraceEventType.Information, 1, string.Concat(new string[]{"Scan for TRX: Not found on port:", Conversion.Str(i + 1), " (response=", Conversion.Str(responseFrame.Exception), ")"}));
							}
						}
						catch (Exception)
						{
							MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Not found on port:" + Conversion.Str(i + 1) + " (exception)");
						}
					}
				}
				this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			}
		}

		/// <summary>
		/// Probes all 32 addresses without checking the connected flag. Progress is (port+1)/32, so
		/// port 7 reports 25%. It always returns false.
		/// </summary>
		public bool ScanForTransceiversReportProgress(BackgroundWorker worker, DoWorkEventArgs e)
		{
			// Each hit adds a base Transceiver, every generation goes through LocalTrxCmd2, and
			// cancellation is never checked. A probe that throws skips its progress report, so the
			// bar can stop short of 100.
			this.moTransceivers.Clear();
			this.moQueue.Timeout = 4000L;
			checked
			{
				int port = 0;
				do
				{
					TRXGetParam trxGetParam = new TRXGetParam();
					trxGetParam.ParamID = TRX_PARAM_ID.TRXPAR_STATUS;
					trxGetParam.Broadcast = false;
					trxGetParam.Address = (byte)port;
					try
					{
						MyTrace.TraceEvent(TraceEventType.Information, 1, "Scanning for TRX on port:" + Conversion.Str(port));
						BSResponseFrame responseFrame = this.SendTrxCommand(trxGetParam, port);
						if (responseFrame.Exception == 0)
						{
							MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Found on port:" + Conversion.Str(port));
							this.AddTransceiver((byte)port, (byte)port);
						}
						else
						{
							MyTrace.TraceEvent(TraceEventType.Information, 1, string.Concat(new string[]{"Scan for TRX: Not found on port:", Conversion.Str(port), " (response=", Conversion.Str(responseFrame.Exception), ")"}));
						}
						if (worker != null)
						{
							worker.ReportProgress((int)Math.Round((double)(port + 1) / MAX_NOF_PORTS * 100.0), "Scanning");
						}
					}
					catch (QueueTimeoutException)
					{
						MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Not found on port:" + Conversion.Str(port) + " (exception)");
					}
					catch (Exception)
					{
						MyTrace.TraceEvent(TraceEventType.Information, 1, "Scan for TRX: Not found on port:" + Conversion.Str(port) + " (exception)");
					}
					port++;
				}
				while (port < MAX_NOF_PORTS);
				this.moQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			}
			return false;
		}
	}
}
