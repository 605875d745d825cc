/*
 * Drives a base station session: it opens a serial or Ethernet link, starts the station's
 * application code when the station is still in boot state, then probes every port for
 * transceivers and beacons. Connect is the entry point and calls ConnectBS, BootBS, ScanForTrx,
 * BootTRXC or trxcGo, and ScanForBeacons in that order as the reported states require. Results
 * land in shared arrays, some indexed by port (mConnectedTrx, mConnectedBeacon) and some by
 * position in the station's lists (mTrxParams, mBeaconParams). They are also mirrored into
 * main-form controls and grids. Most steps log through Common.AppendStatus and stop when the main
 * form sets exitReq.
 */
using Microsoft.VisualBasic;
using InfraStructureComponent;
using LowLevelComm;
using InfraStructureCmdRsp;
using InfraStructureUtility;
using CommPackets;
using System;
using System.IO.Ports;
using System.Collections;
using RENRIREN.My;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace RENRIREN
{
	public class Infrastructure
	{
		
		/// <summary>
		/// Number of transceiver ports scanned for each station type; Connect copies one of these
		/// into mTrxPortCount. NTRX and UTRX share the value 1, which C# allows, and any type not
		/// listed in Connect falls back to BS, 32 ports.
		/// </summary>
		private enum BsPorts : int
		{
			NTRX = 1,
			UBS = 4,
			BSE3 = 3,
			BS = 32,
			UTRX = 1
		}
		
		/// <summary>
		/// Link kind chosen in Connect from the address text; ConnectBS uses it to pick the
		/// Ethernet or the serial path.
		/// </summary>
		private enum eCOMMMODE : int
		{
			SERIAL,
			ETHERNET
		}
		
		private InfraStructureComponent.BaseStation _mBasestation;
		
		public virtual InfraStructureComponent.BaseStation mBasestation
		{
			get
			{
				return _mBasestation;
			}
			// Synchronized locks on this instance while assigning, so concurrent writers are
			// serialized; the getter takes no lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_mBasestation = value;
			}
		}
		
		/// <summary>
		/// Operating state read by ConnectBS; Connect branches on it to boot the station or to go
		/// on to scanning.
		/// </summary>
		private InfraStructureComponent.OPERSTATE_ENUM mBsOperState;
		/// <summary>
		/// Set in Connect from BsPorts once the station is in application state; ScanForTrx and
		/// ScanForBeacons loop over ports 0..mTrxPortCount-1.
		/// </summary>
		private int mTrxPortCount;
		private eCOMMMODE mComMode;
		private string mAddr;
		private int mPort;
		/// <summary>
		/// True only when the Moxa interface accepted SetBaudrate; ConnectBS then appends " (MOXA)"
		/// to the type it shows.
		/// </summary>
		private bool mUsingMoxa;
		/// <summary>
		/// Set by ScanForTrx: mAllTrxBooted turns false when any transceiver's software status is
		/// not 5, and mTrxBootNeeded turns true when any unit is a TRX40. Connect uses both to
		/// choose between a full download and a go command alone.
		/// </summary>
		private bool mAllTrxBooted;
		private bool mTrxBootNeeded;
		/// <summary>
		/// Indexed by port number, unlike mTrxParams and mBeaconParams, which are indexed by
		/// position in the station's transceiver and beacon lists.
		/// </summary>
		private bool[] mConnectedTrx;
		private bool[] mConnectedBeacon;
		/// <summary>
		/// Kept across reconnects so ConnectBS can close the previous network interface before it
		/// opens a new one; set to null on the serial path.
		/// </summary>
		private LowLevelComm.MoxaCommInterface mEthernetBS;
		/// <summary>
		/// Created by the first SetTxMask call and reused after that; GetTxMask reads it.
		/// </summary>
		private InfraStructureCmdRsp.BSIrTxMask mTxMask;
		private FalseAckTest mFAT;
		private BsSyslog mBsSyslog;
		/// <summary>
		/// Becomes true only after a beacon scan that found at least one beacon.
		/// </summary>
		private bool mScannedForBeacons;
		
		/// <summary>
		/// Filled by ReadTRXparams at the transceiver's position in mBasestation.Transceivers; a
		/// null slot means no transceiver was read at that position.
		/// </summary>
		public TrxParams[] mTrxParams;
		
		public BeaconParams[] mBeaconParams;
		
		/// <summary>
		/// Sizes all four per-port arrays to BaseStation.MAX_NOF_PORTS and creates a fresh
		/// BaseStation, so the properties below see a non-null station before Connect runs.
		/// mAllTrxBooted starts true until a scan proves otherwise.
		/// </summary>
		public Infrastructure()
		{
			this.mConnectedTrx = new bool[InfraStructureComponent.BaseStation.MAX_NOF_PORTS];
			this.mConnectedBeacon = new bool[InfraStructureComponent.BaseStation.MAX_NOF_PORTS];
			this.mTrxParams = new TrxParams[InfraStructureComponent.BaseStation.MAX_NOF_PORTS];
			this.mBeaconParams = new BeaconParams[InfraStructureComponent.BaseStation.MAX_NOF_PORTS];
			this.mAllTrxBooted = true;
			this.mTrxBootNeeded = false;
			this.mScannedForBeacons = false;
			this.mBasestation = new InfraStructureComponent.BaseStation();
		}
		
		/// <summary>
		/// False once Disconnect has released the station; otherwise the station's own flag
		/// decides.
		/// </summary>
		public bool Connected
		{
			get
			{
				bool ret = false;
				
				if (this.mBasestation == null)
				{
					ret = false;
				}
				else
				{
					ret = this.mBasestation.Connected;
				}
				
				return ret;
			}
		}
		
		public bool ScannedForBeacons
		{
			get
			{
				return this.mScannedForBeacons;
			}
		}
		
		/// <summary>
		/// Returns the live array, not a copy, so callers see the results of later scans; returns
		/// null after Disconnect.
		/// </summary>
		public bool[] ConnectedTrx
		{
			get
			{
				bool[] ret = null;
				
				if (this.mBasestation == null)
				{
					ret = null;
				}
				else
				{
					ret = this.mConnectedTrx;
				}
				
				return ret;
			}
		}
		
		public bool[] ConnectedBeacon
		{
			get
			{
				bool[] ret = null;
				
				if (this.mBasestation == null)
				{
					ret = null;
				}
				else
				{
					ret = this.mConnectedBeacon;
				}
				
				return ret;
			}
		}
		
		/// <summary>
		/// True as soon as one filled slot of mTrxParams holds a TRX50; false when no slot is
		/// filled.
		/// </summary>
		public bool AnyTrx50Connected
		{
			get
			{
				bool ret = false;
				
				if (this.mBasestation == null)
				{
					ret = false;
				}
				else
				{
					var loopTo = Information.UBound(this.mTrxParams);
					for (int i = 0; i <= loopTo; i++)
					{
						if (this.mTrxParams[i] != null)
						{
							if (this.mTrxParams[i].TypeAsEnum == TrxParams.eType.TRX50)
							{
								ret = true;
								break;
							}
						}
					}
				}
				
				return ret;
			}
		}
		
		/// <summary>
		/// True when every filled slot holds a TRX50, and also true when no transceiver has been
		/// read, because the loop then finds nothing to reject. Example: slots {TRX50, null, TRX45}
		/// give false when index 2 is reached.
		/// </summary>
		public bool OnlyTrx50Connected
		{
			get
			{
				bool ret = false;
				
				if (this.mBasestation == null)
				{
					ret = false;
				}
				else
				{
					ret = true;
					var loopTo = Information.UBound(this.mTrxParams);
					for (int i = 0; i <= loopTo; i++)
					{
						if (this.mTrxParams[i] != null)
						{
							if (!(this.mTrxParams[i].TypeAsEnum == TrxParams.eType.TRX50))
							{
								ret = false;
								break;
							}
						}
					}
				}
				
				return ret;
			}
		}


        /// <summary>
        /// Cancels the syslog listener before closing the link, then drops the station. Afterwards
        /// Connected is false and ConnectedTrx and ConnectedBeacon return null. Methods that use
        /// mBasestation directly, such as BroadcastTimeToTrx, need a new Connect first.
        /// </summary>
        public void Disconnect()
		{
			if (this.mBasestation != null)
			{
				if (this.mBsSyslog != null)
				{
					this.mBsSyslog.Cancel();
					this.mBsSyslog = null;
				}
				this.mBasestation.Disconnect();
				this.mBasestation = null;
			}
		}
		
		/// <summary>
		/// Sends the PC clock to all transceivers as a single broadcast parameter write (address
		/// 0xFF, broadcast flag set), so their time matches after a reconnect.
		/// </summary>
		public void BroadcastTimeToTrx()
		{
			// Calculate the time in seconds since Jan 1970
			var toBroadcast = DateAndTime.Now - new DateTime(1970, 1, 1, 0, 0, 0);
			// Whole seconds from the start point above, measured against local time because
			// DateAndTime.Now is local; the uint cast keeps 32 bits. The bytes are packed
			// big-endian below, so t = 0x12345678 gives 12 34 56 78.
			var t = (uint)Math.Round(toBroadcast.TotalSeconds);
			var TimeAsBytes = new byte[4];
			TimeAsBytes[0] = Convert.ToByte((t >> 24) & 0xFF);
			TimeAsBytes[1] = Convert.ToByte((t >> 16) & 0xFF);
			TimeAsBytes[2] = Convert.ToByte((t >> 8) & 0xFF);
			TimeAsBytes[3] = Convert.ToByte((t >> 0) & 0xFF);
			
			var param = new InfraStructureCmdRsp.TRXSetParam
			{
				ParameterID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_TIME,
				Broadcast = true,
				Address = 0xFF,
				ParameterData = TimeAsBytes
			};
			
			this.mBasestation.SendTrxCommand(param);
		}
		
		/// <summary>
		/// Runs the whole connect sequence and returns false at the first failed step, after the
		/// cause has been logged. port must be numeric text, because Conversions.ToInteger throws
		/// otherwise. Only the exact address "COM" selects serial mode: with port "3", ConnectBS
		/// opens "COM3". Any other address is treated as a network host.
		/// </summary>
		public bool Connect(string addr, string port)
		{
			this.mAddr = addr;
			this.mPort = Conversions.ToInteger(port);
			
			if ((Operators.CompareString(this.mAddr, "COM", false) == 0)){
				this.mComMode = eCOMMMODE.SERIAL;
				Common.AppendStatus("Trying to connect on " + this.mAddr + this.mPort + " ...", true);
			}
			else{
				this.mComMode = eCOMMMODE.ETHERNET;
				Common.AppendStatus("Trying to connect on " + this.mAddr + ":" + this.mPort + " ...", true);
			}
			
			if (!this.ConnectBS())
			{
				return false;
			}
			
			// A station still in boot state gets its application started by BootBS and is then
			// reopened. The reopen makes ConnectBS read the new operating state into mBsOperState,
			// which the next check depends on.
			if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_BOOTSTATE)
			{
				if (!this.BootBS())
				{
					return false;
				}
				else
				{
					// Close down the socket and reconnect after boot
					this.ConnectBS();
				}
			}
			
			// Only application state leads on to scanning; boot, loopback or any other state ends
			// with a failure report.
			if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_APPLSTATE)
			{
				// Example: a UBS station scans ports 0..3, while a type not listed here, such as
				// BSE32, scans all 32 ports.
				if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.NTRX){
					this.mTrxPortCount = (int)BsPorts.NTRX;
				}
				else if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.UBS){
					this.mTrxPortCount = (int)BsPorts.UBS;
				}
				else if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3){
					this.mTrxPortCount = (int)BsPorts.BSE3;
				}
				else if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.UTRX){
					this.mTrxPortCount = (int)BsPorts.UTRX;
				}
				else{
					this.mTrxPortCount = (int)BsPorts.BS;
				}
				
				// Make sure times match when reconnecting to the base station
				this.BroadcastTimeToTrx();
				
				// Always use PP4 protocol when scanning for trx and reading trx parameters
				this.mBasestation.Commands.ProtocolSendMode = InfraStructureCmdRsp.PROTOCOL_SEND_MODE.PP4;
				// The first scan records per-port presence and the two boot flags. If any unit's
				// status is not 5, a TRX40 among them triggers a full download through BootTRXC;
				// otherwise only the go command is broadcast. A second scan must then find every
				// unit booted.
				if (!this.ScanForTrx()){
					return false;
				}
				if (!this.mAllTrxBooted){
					if (this.mTrxBootNeeded){
						if (!this.BootTRXC()){
							return false;
						}
					}
					else{
						if (!this.trxcGo()){
							return false;
						}
					}
					
					if (!this.ScanForTrx()){
						return false;
					}
					if (!this.mAllTrxBooted){
						Common.AppendStatusDelimiter();
						Common.AppendStatus("Unable to boot TRX...", true);
						return false;
					}
				}
				
				// Relies on eBSTYPE ordering: BSE3 and every type whose enum value is at least
				// BSE3's get the default PP4/PP16 protocol value written.
				if (this.mBasestation.Type >= InfraStructureComponent.eBSTYPE.BSE3){
					Common.AppendStatusDelimiter();
					Common.AppendStatus("Set default PP4 and PP16 protocol...", false);
					InfraStructureComponent.PpmProtValueBSE32 PPMProtValue = InfraStructureComponent.BaseStationParameters.DefaultPP16Protocol;
					this.mBasestation.Parameters.PpmProtBsE32 = PPMProtValue;
					Common.AppendStatus("Set default PP4 and PP16 protocol complete", false);
				}
				
				// Beacon scanning runs only when the user setting asks for it; a failed beacon
				// scan fails the whole connect.
				if (MySettingsProperty.Settings.BeaconSupport){
					if (!this.ScanForBeacons()){
						return false;
					}
				}
			}
			else
			{
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Unable to boot base station...", true);
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Opens or reopens the link and reads the operating state, then shows identity data and
		/// restarts the syslog listener. Each call discards the old BaseStation and network
		/// interface first, so it can run again after BootBS. Both paths try 19200 baud and fall
		/// back to 9600: the Ethernet path retries on any exception, the serial path only when the
		/// message is exactly "Timeout". An unrecognised operating state returns false before the
		/// identity step.
		/// </summary>
		private bool ConnectBS()
		{
			if ((this.mComMode == eCOMMMODE.ETHERNET))
			{
				try
				{
					if ((this.mBasestation != null))
					{
						this.mBasestation.Disconnect();
						this.mBasestation = null;
					}
					
					this.mBasestation = new InfraStructureComponent.BaseStation();
					if (this.mEthernetBS != null){
						this.mEthernetBS.Close();
					}
					this.mEthernetBS = null;
					this.mEthernetBS = new LowLevelComm.MoxaCommInterface();
					this.mEthernetBS.ServerName = this.mAddr;
					this.mEthernetBS.ServerPort = this.mPort;

					try
					{
						// SetBaudrate works as a probe: when it throws, the link is still used,
						// but mUsingMoxa stays false and no " (MOXA)" suffix is shown. The 5 s
						// sleep follows only a successful call.
						this.mEthernetBS.SetBaudrate(19200, 2000);
                        Thread.Sleep(5000); // Wait for TRX C to complete any booting                       
						this.mUsingMoxa = true;
					}
					catch (Exception ex)
					{
						this.mUsingMoxa = false;
					}
					// WaitForResponse is set only on this first attempt; the 9600 retry below
					// reuses the same BaseStation and interface objects.
					this.mBasestation.Commands.WaitForResponse = true;
					this.mBasestation.ConnectTo(this.mEthernetBS);
					this.mBasestation.CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
					Common.AppendStatus("Connection established...", true);
					Common.AppendStatusDelimiter();
					Common.AppendStatus("Getting BS information on " + this.mEthernetBS.ServerName + ":" + this.mEthernetBS.ServerPort, false);
					
					// OperState is the first parameter read over the new link; an exception here
					// or in any step above sends control to the 9600 retry.
					this.mBsOperState = this.mBasestation.Parameters.OperState;
					if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_APPLSTATE)
					{
						Common.AppendStatus("OPERSTATE = APP", false);
					}
					else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_BOOTSTATE)
					{
						Common.AppendStatus("OPERSTATE = BOOT", false);
					}
					else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_LOOPBACKSTATE)
					{
						Common.AppendStatus("OPERSTATE = LOOPBACK", false);
					}
					else
					{
						Common.AppendStatus("OPERSTATE = N/A", false);
						return false;
					}
				}
				catch (System.Exception ex)
				{
					// Retries at 9600 baud on the same station and interface objects; a second
					// failure ends ConnectBS with false.
					Common.AppendStatus("Exception: " + ex.Message, false);
					try
					{
						try
						{
							this.mEthernetBS.SetBaudrate(9600, 2000);
							Thread.Sleep(5000); // Wait for TRX C to complete any booting
							this.mUsingMoxa = true;
						}
						catch (Exception ex2)
						{
							this.mUsingMoxa = false;
						}
						this.mBasestation.ConnectTo(this.mEthernetBS);
						this.mBasestation.CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
						Common.AppendStatus("Connection established...", true);
						Common.AppendStatusDelimiter();
						Common.AppendStatus("Getting BS information on " + this.mEthernetBS.ServerName + ":" + this.mEthernetBS.ServerPort, false);
						this.mBsOperState = this.mBasestation.Parameters.OperState;
						if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_APPLSTATE)
						{
							Common.AppendStatus("OPERSTATE = APP", false);
						}
						else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_BOOTSTATE)
						{
							Common.AppendStatus("OPERSTATE = BOOT", false);
						}
						else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_LOOPBACKSTATE)
						{
							Common.AppendStatus("OPERSTATE = LOOPBACK", false);
						}
						else
						{
							Common.AppendStatus("OPERSTATE = N/A", false);
							return false;
						}
					}
					catch (System.Exception ex3)
					{
						Common.AppendStatus("Exception: " + ex.Message, true);
						return false;
					}
				}
			}
			else if ((this.mComMode == eCOMMMODE.SERIAL))
            {
                // The port name is the address text followed by the number, so "COM" and 4 give
                // "COM4".
                string comPort = this.mAddr + this.mPort.ToString();

                try
				{
					if ((this.mBasestation != null))
					{
						this.mBasestation.Disconnect();
						this.mBasestation = null;
					}
					
					this.mBasestation = new InfraStructureComponent.BaseStation();
					if (this.mEthernetBS != null){
						this.mEthernetBS.Close();
					}
					this.mEthernetBS = null;
					this.mBasestation.Commands.WaitForResponse = true;
					// First attempt uses 8 data bits, one stop bit, no parity, 19200 baud.
					this.mBasestation.ConnectToSerial(comPort, 19200, 8, StopBits.One, Parity.None);
					this.mBasestation.CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
					Common.AppendStatus("Connection established...", true);
					Common.AppendStatusDelimiter();
					Common.AppendStatus("Getting BS information 19200 on " + comPort, false);

					this.mBsOperState = this.mBasestation.Parameters.OperState;
					if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_APPLSTATE)
					{
						Common.AppendStatus("OPERSTATE = APP", false);
					}
					else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_BOOTSTATE)
					{
						Common.AppendStatus("OPERSTATE = BOOT", false);
					}
					else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_LOOPBACKSTATE)
					{
						Common.AppendStatus("OPERSTATE = LOOPBACK", false);
					}
					else
					{
						Common.AppendStatus("OPERSTATE = N/A", false);
						return false;
					}
				}
				catch (System.Exception ex)
                {
                    // Only an exception whose message is exactly "Timeout" leads to the 9600
                    // retry; any other exception ends the connect at once.
                    if (Operators.CompareString(ex.Message, "Timeout", false) == 0)
                    {
                        Common.AppendStatus("Exception: " + ex.Message, false);
						try{
							this.mBasestation.ConnectToSerial(comPort, 9600, 8, StopBits.One, Parity.None);
							this.mBasestation.CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
							Common.AppendStatusDelimiter();
							Common.AppendStatus("Getting BS information 9600 on " + comPort, false);
                            this.mBsOperState = this.mBasestation.Parameters.OperState;
                            if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_APPLSTATE)
                            {
                                Common.AppendStatus("OPERSTATE = APP", false);
                            }
                            else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_BOOTSTATE)
                            {
                                Common.AppendStatus("OPERSTATE = BOOT", false);
                            }
                            else if (this.mBsOperState == InfraStructureComponent.OPERSTATE_ENUM.OPER_LOOPBACKSTATE)
                            {
                                Common.AppendStatus("OPERSTATE = LOOPBACK", false);
                            }
                            else
                            {
                                Common.AppendStatus("OPERSTATE = N/A", false);
                                return false;
                            }
						}
						catch (System.Exception ex2)
						{
                            // A second timeout is reported as no base station on that port; any
                            // other exception is logged with its message.
                            if (Operators.CompareString(ex2.Message, "Timeout", false) == 0)
                            {
                                Common.AppendStatus("Exception: " + ex2.Message, false);
                                Common.AppendStatusDelimiter();
                                Common.AppendStatus("No base station found on port '" + comPort + "'...", true);
                            }
                            else
                            {
                                Common.AppendStatus("Exception: " + ex2.Message, true);
                            }
							return false;
						}
                    }
                    else
                    {
                        Common.AppendStatus("Exception: " + ex.Message, true);
                        return false;
                    }
				}
			}
			
			// Shared by both link types once the operating state is known. It reads the identity
			// parameters, picks a hostname, and shows the results in the log and on the main form.
			try
			{
				string w = null;
				string hwid = this.mBasestation.Parameters.HwID;
				string swid = this.mBasestation.Parameters.SwID;
				string type = this.mBasestation.TypeStr;
				
				try
				{
					// Characters 12..15 of the SwID hold a version number. If SwID is shorter, w
					// stays null and the version checks below fail, so the HWID is shown.
					w = swid.Substring(12, 4);
				}
				catch (Exception ex){
				}
				
				// Hostname is read from the station only when its type and firmware build allow
				// it; otherwise the trimmed HWID is shown, and types not listed show "n/a".
				// Example: a BSE3 whose SwID has "0031" at characters 12..15 parses to 31, which
				// is at least 29, so Hostname is read. A SwID that is too short leaves w null,
				// TryParse fails, and the HWID is used.
				string hostname;
				if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE3){
					if (int.TryParse(w, out int build) && build >= 29){
						hostname = this.mBasestation.Parameters.Hostname;
						// An empty hostname or the single character U+00FF counts as unset and
						// falls back to the trimmed HWID.
						if (Operators.CompareString(hostname, "", false) == 0 | Operators.CompareString(hostname, "\x00FF", false) == 0){
							hostname = hwid.Trim();
						}
					}
					else{
						hostname = hwid.Trim();
					}
				}
				else if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32)
				{
					if (int.TryParse(w, out int build32) && build32 >= 161)
					{
						hostname = this.mBasestation.Parameters.Hostname;
						if (Operators.CompareString(hostname, "", false) == 0 | Operators.CompareString(hostname, "\x00FF", false) == 0)
						{
							hostname = hwid.Trim();
						}
					}
					else
					{
						hostname = hwid.Trim();
					}
				}
				else if ((this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L | this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414) | this.mBasestation.Type == InfraStructureComponent.eBSTYPE.UTRX)
				{
					// These types read Hostname without a build check, and only an empty string
					// falls back to the HWID.
					hostname = this.mBasestation.Parameters.Hostname;
					if (Operators.CompareString(hostname, "", false) == 0)
					{
						hostname = hwid.Trim();
					}
				}
				else
				{
					hostname = "n/a";
				}
				
				if (this.mUsingMoxa)
				{
					type = type + " (MOXA)";
				}
				
				Common.AppendStatusDelimiter();
				Common.AppendStatus("HWID = " + hwid, false);
				Common.AppendStatus("SWID = " + swid, false);
				Common.AppendStatus("HOSTNAME = " + hostname, false);
				Common.AppendStatus("TYPE = " + type, false);
				
				MyProject.Forms.frmMain.txtBsHwid.Text = hwid;
				MyProject.Forms.frmMain.txtBsSwid.Text = swid;
				MyProject.Forms.frmMain.txtBsHostname.Text = hostname;
				MyProject.Forms.frmMain.txtBsType.Text = type;
				
				// Any previous syslog listener is cancelled, with a 100 ms pause, before a new one
				// may start.
				if (this.mBsSyslog != null){
					this.mBsSyslog.Cancel();
					Thread.Sleep(100);
					this.mBsSyslog = null;
				}
				
				// Syslog runs only over Ethernet and needs a local NIC address from the IP form.
				// mAddr must be a literal IP address here: IPAddress.Parse throws on a host name,
				// and the catch below then returns false.
				if ((this.mComMode == eCOMMMODE.ETHERNET))
				{
					var ip = Common.mIpRegForm.IpAddress;
					if (ip == null){
						Common.AppendStatusDelimiter();
						Common.AppendStatus("No active NIC found, syslog thread not started...", false);
					}
					else{
						this.mBsSyslog = new BsSyslog(ip, System.Net.IPAddress.Parse(this.mAddr));
					}
					
				}
			}
			catch (System.Exception ex)
			{
				Common.AppendStatus("Exception: " + ex.Message, true);
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Starts application code on the station. UNKNOWN types, and types from BSE3 on, only get
		/// a go command at address 0. Older types get a RAM test and zero fill of 16384..64895, a
		/// record-by-record download of the hex file, and a checksum over 16384..49151. They then
		/// get a go at the file's start address, a disconnect and about 40 s of waiting. Only
		/// ApplicationException is caught here; other exceptions pass out through Connect.
		/// </summary>
		private bool BootBS()
		{
			int address = 0;
			// Reused for every record, so a record may carry at most 33 data bytes; each write
			// sends only the record's Count-1 bytes.
			var data = new byte[33];
			
			try
			{
				if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.UNKNOWN | this.mBasestation.Type >= InfraStructureComponent.eBSTYPE.BSE3)
				{
					Common.SetProgressValue(0, 100);
					Common.AppendStatus("Sending go command at address: 0x" + Utility.ToWHex(address), false);
					this.mBasestation.Commands.Go(address);
					Thread.Sleep(1000);
					return true;
				}
				else
				{
					var filename = Application.StartupPath + "\\Resources\\HexFiles\\trxd3_s.hex";
					Common.AppendStatusDelimiter();
					// ReadHexFile sets address to the start address used by the go command after
					// the download.
					var contents = Utility.ReadHexFile(filename, ref address);
					
					Common.AppendStatus("RAM Test...", false);
					this.mBasestation.Commands.RamTest(16384, 64895);
					Common.AppendStatus("RAM Test complete", false);
					
					Common.AppendStatus("Fill mem...", false);
					this.mBasestation.Commands.FillMem(16384, 64895, (byte)0x0);
					Common.AppendStatus("Fill mem complete", false);
					
					// Tracing is switched off for the download loop.
					InfraStructureUtility.MyTrace.Trace.Switch.Level = SourceLevels.Off;
					var cnt = 0;
					
					Common.AppendStatusDelimiter();
					Common.AppendStatus("Booting base station...", true);
					// Each record is an ArrayList: item 0 is the load address and items 1..Count-1
					// are data bytes. Example: a record of 17 items writes data[0..15], 16 bytes,
					// at the address in item 0.
					foreach (ArrayList srec in contents)
					{
						// Build the data array
						var srec_data_end = (srec.Count - 2);
						for (int i = 0; i <= srec_data_end; i++)
						{
							data[i] = Conversions.ToByte(srec[1 + i]);
						}
						
						var startaddr = Conversions.ToInteger(srec[0]);
						this.mBasestation.Commands.WriteMem(InfraStructureCmdRsp.BS_MEMTYPE.MEM_RAM, startaddr, (srec.Count - 1), data);
						// Progress uses the count before this record, so record 0 of 200 shows 0%
						// and record 100 shows 50%.
						Common.SetProgressValue((int)Math.Round(cnt / (double)contents.Count * 100), 100);
						cnt += 1;
						// DoEvents keeps the form responsive and lets a user action set exitReq,
						// which aborts the boot.
						Application.DoEvents();
						if (MyProject.Forms.frmMain.exitReq){
							return false;
						}
					}
					Common.AppendStatus("Download complete", true);
					
					Common.AppendStatus("Calculating checksum...", false);
					this.mBasestation.Commands.CalcSum(16384, 49151);
					
					Common.AppendStatus("Application start address: " + Utility.ToWHex(address), false);
					this.mBasestation.Commands.Go(address);
					Thread.Sleep(2000);
					
					// The link is closed after the application is started; Connect then calls
					// ConnectBS to reopen it.
					this.mBasestation.Disconnect();
					
					Common.AppendStatusDelimiter();
					Common.AppendStatus("Base station initializing...", true);
					
					// 101 steps of 4 × 100 ms give about 40 s for the station to initialise, with
					// exitReq checked every 100 ms.
					for (int progr = 0; progr <= 100; progr++)
					{
						Common.SetProgressValue(progr, 100);
						for (int i = 1; i <= 4; i++)
						{
							Thread.Sleep(100);
							if (MyProject.Forms.frmMain.exitReq){
								return false;
							}
							Application.DoEvents();
						}
					}
					
					Common.AppendStatus("Base station initializing complete...", true);
				}
			}
			catch (ApplicationException ex)
			{
				Common.AppendStatus("Exception: " + ex.Message, false);
				Common.AppendStatus("Boot failed!", true);
				Common.SetProgressValue(0, 100);
				return false;
			}
			
			Common.SetProgressValue(0, 100);
			return true;
		}
		
		/// <summary>
		/// Probes ports 0..mTrxPortCount-1 for transceivers and classifies each unit as TRX40,
		/// TRX45 or TRX50. It registers each unit with the station, reads its parameters into
		/// mTrxParams and enables its controls on the main form. It first clears the station's
		/// transceiver list and both arrays, and it sets mAllTrxBooted and mTrxBootNeeded for
		/// Connect. Returns false on exitReq or any exception, and true otherwise, including when
		/// no unit answers.
		/// </summary>
		private bool ScanForTrx()
		{
			byte port = 0;
			bool found_trx = false;
			byte trxtype = 0;
			
			try
			{
				this.mAllTrxBooted = true;
				this.mTrxBootNeeded = false;
				
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Scanning for transceivers...", true);
				Common.mTransceiversForm.dgvTrx.Sort(Common.mTransceiversForm.dgvTrx.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
				Common.mTransceiversForm.dgvTrx.Enabled = false;
				
				// Find out hoy many ports to scan for transceivers
				byte num_ports_to_scan = 0;
				// Counts ports one at a time, so num_ports_to_scan ends equal to mTrxPortCount; it
				// is the divisor for the progress bar.
				byte last_port = (byte)(this.mTrxPortCount - 1);
				for (port = 0; port <= last_port; port++)
				{
					num_ports_to_scan = (byte)(num_ports_to_scan + 1);
				}
				
				// Scan the available ports for trx.
				this.mBasestation.Transceivers.Clear();
				Array.Clear(this.mTrxParams, 0, this.mTrxParams.Length);
				Array.Clear(this.mConnectedTrx, 0, this.mConnectedTrx.Length);
				
				var next_trx_index = (byte)0;
				var param = new InfraStructureCmdRsp.TRXGetParam();
				param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STATUS;
				param.Broadcast = false;
				param.Address = 0;
				
				// A status read at address 0 is sent before the loop; exception code 17 in its
				// reply leads to an IR wakeup stop before probing starts.
				var ret_par = this.mBasestation.SendTrxCommand(param);
				if (ret_par.Exception == 17){
					this.mBasestation.Commands.IRWakeupStop(new GenericDisplayPacket());
					Common.AppendStatus("IR transmission stopped!", true);
				}
				
				last_port = (byte)(this.mTrxPortCount - 1);
				for (port = 0; port <= last_port; port++)
				{
					// param targets this port and is reused for the HWID and type reads. param2
					// asks all units (address 0xFF) for their type and is sent only on the HWID
					// fallback path for BSE32-family stations.
					param = new InfraStructureCmdRsp.TRXGetParam();
					param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STATUS;
					param.Broadcast = false;
					param.Address = port;
					var param2 = new InfraStructureCmdRsp.TRXGetParam();
					param2.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_TYPE;
					param2.Broadcast = false;
					param2.Address = 0xFF;
					
					ret_par = this.mBasestation.SendTrxCommand(param);
					// Exception 0 means a unit answered on this port. Its first data byte is the
					// software status, and status 5 is treated as booted throughout this class.
					if (ret_par.Exception == 0)
					{
						var p_status = ret_par.DataBytes[0];
						
						// Read the HWID with full precision, i.e. 20 octets
						param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWID_REAL;
						ret_par = this.mBasestation.SendTrxCommand(param);
						// The 20-octet HWID read is accepted only when it succeeds with a length
						// of at least 3. Otherwise the shorter HWID parameter is read, and if that
						// fails too the scan aborts through the catch below.
						if (ret_par.Exception != 0 | ret_par.Length < 3)
						{
							if (this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32 | this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32L | this.mBasestation.Type == InfraStructureComponent.eBSTYPE.BSE32_KERNEL414){
								ret_par = this.mBasestation.SendTrxCommand(param2);
							}
							// Could not get parameter from trx, maybe an older version
							param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_HWID;
							ret_par = this.mBasestation.SendTrxCommand(param);
							if (ret_par.Exception != 0)
							{
								throw new System.Exception("Could not get parameter HWID.");
							}
						}
						// The type starts as TRX40 and is refined from the HWID text. Strings.Mid
						// is 1-based, so characters 13..16 hold the variant: "5061" there gives
						// TRX50, "5042" gives TRX45, and any other value stays TRX40. HWIDs
						// shorter than 17 characters skip this step.
						var hwid = Utility.ByteArrayToString(ret_par.DataBytes, true);
                        TrxParams.eType type = TrxParams.eType.TRX40;
                        if (hwid.StartsWith("TRX50_NO_HWID") | hwid.StartsWith("NO_HWID")) { // The last case is for backwards compability                           
                            type = TrxParams.eType.TRX50;
						}
						else if (hwid.Length >= 17){
							// Determine trx type from hwid
							var trxvariant = Strings.Mid(hwid, 13, 4);
						switch (trxvariant) {
							case "5041":
							case "5042":
							case "5043":
							
							case "5051":
							case "5052":
							case "5053":
								type = TrxParams.eType.TRX45;
								break;
							
							case "5060":
							case "5061":
							case "5062":
								type = TrxParams.eType.TRX50;
								break;
						}
					}
					
					// Note for TRX 5.4.0 and later if the uK controller is in COLD state (ref st_trx2_1_0)
					// it will not respond to this command. This will not work for TRX prototype<2.
					if (p_status == 5 | type == TrxParams.eType.TRX50){
						param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_TYPE;
						ret_par = this.mBasestation.SendTrxCommand(param);
						if (ret_par.Exception != 0){
							throw new System.Exception("Could not get parameter type.");
						}
						trxtype = ret_par.DataBytes[0];
						
						// If type is 4.0 check if it is really a 4.5 or 5.0
                        if (type == TrxParams.eType.TRX40){
							// A type byte of 14..17 changes a TRX40 to TRX45, and 18..19 changes
							// it to TRX50; other values keep TRX40. A TRX45 or TRX50 taken from
							// the HWID is not changed by the byte.
							switch (trxtype) {
								case 14:
								case 15:
								case 16:
								case 17:
									type = TrxParams.eType.TRX45;
									break;
								
								case 18:
								case 19:
									type = TrxParams.eType.TRX50;
									break;
								
								default:
									type = TrxParams.eType.TRX40;
									break;
							}
						}
					}
					else{
						type = TrxParams.eType.TRX40;
					}
					
					// Registers the unit with the add method for its type, passing the port as
					// both arguments.
					if (type == TrxParams.eType.TRX40){
						this.mBasestation.AddTransceiver(port, port);
					}
					else if (type == TrxParams.eType.TRX45){
						this.mBasestation.AddTransceiver45(port, port);
					}
					else if (type == TrxParams.eType.TRX50){
						this.mBasestation.AddTransceiver50(port, port);
					}
					
					// found_trx only decides whether a delimiter precedes the next "found"
					// message; it is reset on each empty port.
					if (!found_trx){
						found_trx = true;
						Common.AppendStatusDelimiter();
					}
					Common.AppendStatus("TRX found on port:" + Conversion.Str(port + 1), false);
					// Read parameters now
					this.ReadTRXparams(next_trx_index, port, hwid, trxtype, Conversions.ToString(p_status));
					
					// Update GUI array of connected trx's, used when selecting trx's
					this.mConnectedTrx[port] = true;
					
					// Units are added in ascending port order after the list was cleared, so
					// next_trx_index is the position that ReadTRXparams filled.
					Common.AppendStatus("HWID = " + this.mTrxParams[next_trx_index].Hwid, false);
					Common.AppendStatus("SWID = " + this.mTrxParams[next_trx_index].Swid, false);
					Common.AppendStatus("TYPE = " + this.mTrxParams[next_trx_index].Type, false);
					Common.AppendStatus("SW STATUS = " + this.mTrxParams[next_trx_index].SwStatusAsString, false);
					
					Common.AppendStatusDelimiter();
					
					// Update local flag
					if (!(this.mTrxParams[next_trx_index].SwStatus == 5)){
						this.mAllTrxBooted = false;
					}
					if(this.mTrxParams[next_trx_index].TypeAsEnum == TrxParams.eType.TRX40){
						this.mTrxBootNeeded = true;
					}
					next_trx_index = (byte)(next_trx_index + 1);
					
					// Enables the per-port checkbox and its port group. Each group covers eight
					// ports, so port 10 enables group 1 and port 31 enables group 3.
					MyProject.Forms.frmMain.cbTrx[port].Enabled = true;
						MyProject.Forms.frmMain.lblTrx[port].Enabled = true;
						MyProject.Forms.frmMain.cbTrx[port].Checked = false;
						
						// Enable next group in trx select window
						if (port < 8)
						{
							MyProject.Forms.frmMain.cbTrxGroup[0].Enabled = true;
							MyProject.Forms.frmMain.gbTrxGroup[0].Enabled = true;
							MyProject.Forms.frmMain.cbTrxGroup[0].Checked = false;
						}
						else if (port < 16)
						{
							MyProject.Forms.frmMain.cbTrxGroup[1].Enabled = true;
							MyProject.Forms.frmMain.gbTrxGroup[1].Enabled = true;
							MyProject.Forms.frmMain.cbTrxGroup[1].Checked = false;
						}
						else if (port < 24)
						{
							MyProject.Forms.frmMain.cbTrxGroup[2].Enabled = true;
							MyProject.Forms.frmMain.gbTrxGroup[2].Enabled = true;
							MyProject.Forms.frmMain.cbTrxGroup[2].Checked = false;
						}
						else if (port < 32)
						{
							MyProject.Forms.frmMain.cbTrxGroup[3].Enabled = true;
							MyProject.Forms.frmMain.gbTrxGroup[3].Enabled = true;
							MyProject.Forms.frmMain.cbTrxGroup[3].Checked = false;
						}
					}
					else
					{
						Common.AppendStatus("No TRX found on port:" + Conversion.Str(port + 1), false);
						// Update GUI array of connected trx's, used when selecting trx's
						this.mConnectedTrx[port] = false;
						found_trx = false;
					}
					
					// Set progress bar and status bar with portnumber
					Common.SetProgressValue((int)Math.Round((double)(port + 1) / (double)num_ports_to_scan * 100), 100);
					// Progress above is (port+1)/num_ports_to_scan, so port 1 of 4 shows 50%.
					// exitReq is checked after each port.
					MyProject.Forms.frmMain.StatusBar.Text = "Scanning for transceiver on port " + System.Convert.ToString(port + 1) + "...";
					if (MyProject.Forms.frmMain.exitReq)
					{
						return false;
					}
				}
				
				Common.mTransceiversForm.dgvTrx.Enabled = true;
				// True is returned either way; the empty branch only skips the "No TRX found"
				// message.
				if (this.mBasestation.Transceivers.Count > 0)
				{
				}
				else
				{
					Common.AppendStatus("No TRX found...", true);
					return true;
				}
			}
			catch (System.Exception ex)
			{
				// On failure the grid is re-enabled, and the message names the port being probed,
				// counted from 1.
				Common.mTransceiversForm.dgvTrx.Enabled = true;
				Common.AppendStatus("Scan for TRX on port " + System.Convert.ToString(port + 1) + ": " + ex.Message, true);
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Downloads transceiver code to all units through the station's transceiver commands. It
		/// runs a RAM test and zero fill of 32768..64383, one WriteMem per hex record, and then a
		/// broadcast go through trxcGo, with fixed pauses between steps. A WriteMem failure of any
		/// exception type ends the boot with false; elsewhere only ApplicationException is caught.
		/// </summary>
		private bool BootTRXC()
		{
			int address = 0;
			
			try
			{
				Common.SetProgressValue(0, 100);
				string filename = Application.StartupPath + "\\Resources\\HexFiles\\trxc3.hex";
				
				Common.AppendStatusDelimiter();
				Common.AppendStatus("TRX RAM Test...", true);
				this.mBasestation.Transceivers.Commands.RamTest(32768, 64383);
				Thread.Sleep(1000);
				Common.AppendStatus("RAM Test complete", false);
				
				Common.AppendStatus("TRX fill mem...", true);
				this.mBasestation.Transceivers.Commands.FillMem(32768, 64383, (byte)0x0);
				Thread.Sleep(1000);
				Common.AppendStatus("Fill mem complete", false);
				
				// CommandDepth is set to 1 before the download and again after it.
				this.mBasestation.CommandQueue.CommandDepth = 1;
				int cnt = 0;
				
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Booting transceivers...", true);
				var contents = Utility.ReadHexFile(filename, ref address);
				
				byte[] data = null;
				foreach (ArrayList srec in contents)
				{
					var srec_data_end = srec.Count - 2;
					// Unlike BootBS, each record gets a new array of exactly its data length, so
					// records have no size limit here.
					data = new byte[srec_data_end + 1];
					for (int i = 0; i <= srec_data_end; i++)
					{
						data[i] = Conversions.ToByte(srec[1 + i]);
					}
					
					var startaddr = Conversions.ToInteger(srec[0]);
					try
					{
						this.mBasestation.Transceivers.Commands.WriteMem(InfraStructureCmdRsp.TRX_MEM_TYPE.TRX_MEM_RAM, startaddr, data);
						Common.SetProgressValue((int)Math.Round(cnt / (double)contents.Count * 100), 100);
						cnt += 1;
						Application.DoEvents();
						if (MyProject.Forms.frmMain.exitReq){
							return false;
						}
					}
					catch (System.Exception ex)
					{
						Common.AppendStatus("Exception: " + ex.Message, false);
						Common.AppendStatus("Boot failed!", true);
						Common.SetProgressValue(0, 100);
						return false;
					}
				}
				this.mBasestation.CommandQueue.CommandDepth = 1;
				Thread.Sleep(1000);
				Common.AppendStatus("Download complete", true);
				
				Common.AppendStatus("Calculating checksum...", false);
				Thread.Sleep(1000);
				
				// The address from the hex file is only logged here; trxcGo always uses execution
				// address 0x8000.
				Common.AppendStatus("Application start address: " + Utility.ToWHex(address), false);
				if (!this.trxcGo()){
					return false;
				}
				Thread.Sleep(2000);
			}
			catch (ApplicationException ex)
			{
				Common.AppendStatus("Exception: " + ex.Message, false);
				Common.AppendStatus("Boot failed!", true);
				Common.SetProgressValue(0, 100);
				return false;
			}
			
			Common.SetProgressValue(0, 100);
			return true;
		}
		
		/// <summary>
		/// Broadcasts a go to every transceiver (address 0xFF) with execution address 0x8000. That
		/// is 32768, the start of the range BootTRXC tests and fills. Returns false only when
		/// sending throws.
		/// </summary>
		private bool trxcGo()
		{
			var param = new InfraStructureCmdRsp.TRXGo();
			
			try
			{
				param.Address = 0xFF;
				param.Broadcast = true;
				param.ExecutionAddress = 0x8000;
				
				this.mBasestation.SendTrxCommand(param);
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Sending TRXC go command...", false);
			}
			catch (System.Exception ex)
			{
				Common.AppendStatus("Exception: " + ex.Message, false);
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Writes the IR transmit enable mask to the station, reusing one BSIrTxMask object across
		/// calls. A nonzero exception code in the reply is thrown as an Exception carrying that
		/// code; a 100 ms pause follows every send.
		/// </summary>
		public void SetTxMask(BitArray _mask)
		{
			if (this.mTxMask == null)
			{
				this.mTxMask = new InfraStructureCmdRsp.BSIrTxMask();
			}
			this.mTxMask.Enable = _mask;
			var ret_frame = this.mBasestation.SendCommand(this.mTxMask);
			System.Threading.Thread.Sleep(100);
			if ((ret_frame.Exception != 0))
			{
				throw new System.Exception("Set TX mask exception: " + Conversions.ToString(ret_frame.Exception));
			}
		}
		
		/// <summary>
		/// Returns the mask last passed to SetTxMask. SetTxMask must have run at least once,
		/// because mTxMask starts null.
		/// </summary>
		public BitArray GetTxMask()
		{
			return this.mTxMask.Enable;
		}
		
		/// <summary>
		/// Sends an all-disabled IR receive mask and, like SetTxMask, throws on a nonzero exception
		/// code in the reply.
		/// </summary>
		public void DisableRxMask()
		{
			var mask = new InfraStructureCmdRsp.BSIrRxMask();
			mask.Disable();
			
			var ret_frame = this.mBasestation.SendCommand(mask);
			System.Threading.Thread.Sleep(100);
			if ((ret_frame.Exception != 0))
			{
				throw new System.Exception("Set RX mask exception: " + Conversions.ToString(ret_frame.Exception));
			}
		}
		
		/// <summary>
		/// Disables reception and sets the transmit mask before the test runs cnt times.
		/// FalseAckTest takes the station by ref, so whatever it leaves in the variable is written
		/// back to mBasestation. mFAT keeps the test for CancelFAT, which needs RunFAT to have run
		/// first.
		/// </summary>
		public void RunFAT(int cnt, BitArray mask)
		{
			DisableRxMask();
			SetTxMask(mask);
			
			var basestation = this.mBasestation;
			var fat = new FalseAckTest(ref basestation, mask);
			this.mBasestation = basestation;
			this.mFAT = fat;
			this.mFAT.Run(cnt);
		}
		
		public void CancelFAT()
		{
			this.mFAT.Cancel();
		}
		
		// This method fills an element in the mTrxParams array with the specified params	
		public void ReadTRXparams(int index, int port = -1, string hwid=null, byte type=0, string status=null)
		{
			// With port -1 the caller's index is used as the slot. Otherwise index is replaced by
			// the position of the unit with that port in the station's transceiver list, and it is
			// kept when no unit matches. ScanForTrx passes hwid and status to save two reads.
			try
			{
			// Lookup trx in basestation sorted list if port id is not -1
			if (port != -1)
			{
				var loopTo = Common.mInfra.mBasestation.Transceivers.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					if (Common.mInfra.mBasestation.Transceivers[i].Port == port)
					{
						index = i;
						break;
					}
				}
			}
			
			// Initialise the element in the TRX params array
			if (this.mTrxParams[index] != null)
			{
				this.mTrxParams[index] = null;
			}
			
			// Read the parameters from the base station
			var trx = this.mBasestation.Transceivers[index];
			// A fresh TrxParams replaces any earlier entry; HWID and status are read from the unit
			// only when the caller passed null.
			this.mTrxParams[index] = new TrxParams(trx.Port);
			if (Operators.CompareString(hwid, null, false) == 0){
				Common.AppendStatus("Reading TRX parameters on port " + Conversions.ToString(this.mTrxParams[index].Port + 1) + "...", true);
				this.mTrxParams[index].Hwid = trx.Parameters.HwID;
			}
			else{
				this.mTrxParams[index].Hwid = hwid;
			}
			
			this.mTrxParams[index].Swid = trx.Parameters.SwID;
			// Type is looked up through the unit's parameter indexer, with the HWID as the key.
			this.mTrxParams[index].Type = trx.Parameters[this.mTrxParams[index].Hwid];
			this.mTrxParams[index].HwStatus = trx.Parameters.HwStatus;
			if (Operators.CompareString(status, null, false) == 0){
				this.mTrxParams[index].SwStatus = trx.Parameters.Status;
			}
			else{
				this.mTrxParams[index].SwStatus = Conversions.ToByte(status);
			}
			// Full parameters are read only from units in status 5. Other units get fixed values,
			// IrLedStatus 2 and zeros, and the TRX5 fields are not set on that path.
			if (this.mTrxParams[index].SwStatus == 5)
			{
				this.mTrxParams[index].IrLedStatus = trx.Parameters.LedChain;
				this.mTrxParams[index].CableDelay = trx.Parameters.Delay;
				this.mTrxParams[index].Threshold = trx.Parameters.Thresh;
				this.mTrxParams[index].Multiplier = trx.Parameters.TrshMult;
				this.mTrxParams[index].IqOffset = trx.Parameters.IqOffset;

				if (this.mTrxParams[index].TypeAsEnum == TrxParams.eType.TRX50)
				{
					// Read TRX 5 Params
					var tx = (InfraStructureComponent.Transceiver50)trx;
					// The TRX5 reads are all-or-nothing: any exception resets all four fields to
					// zero or false instead of failing the whole read.
					try
					{
						this.mTrxParams[index].Noise = tx.Parameters.Noise;
						this.mTrxParams[index].SNRMult = tx.Parameters.SNRMult;
						this.mTrxParams[index].C3Mode = tx.Parameters.C3Mode;
						this.mTrxParams[index].OldDmMode = tx.Parameters.OldDMMode;
					}
					catch (System.Exception ex)
					{
						this.mTrxParams[index].Noise = 0u;
						this.mTrxParams[index].SNRMult = 0;
						this.mTrxParams[index].C3Mode = false;
						this.mTrxParams[index].OldDmMode = false;
					}
				}
				else{
					this.mTrxParams[index].Noise = 0u;
					this.mTrxParams[index].SNRMult = 0;
					this.mTrxParams[index].C3Mode = false;
					this.mTrxParams[index].OldDmMode = false;
				}
			}
			else{
				this.mTrxParams[index].IrLedStatus = 2;
				this.mTrxParams[index].CableDelay = 0;
				this.mTrxParams[index].Threshold = 0;
				this.mTrxParams[index].Multiplier = 0;
				this.mTrxParams[index].IqOffsetNa = 0;
			}
			
			// Update GUI
			var newRow = new object[]{
				this.mTrxParams[index].Port + 1,
				this.mTrxParams[index].Hwid, 
				this.mTrxParams[index].Swid, 
				this.mTrxParams[index].IrLedStatusAsString, 
				this.mTrxParams[index].CableDelay, 
				this.mTrxParams[index].ThresholdAsString, 
				this.mTrxParams[index].MultiplierAsString, 
				this.mTrxParams[index].IqOffsetAsString, 
				this.mTrxParams[index].C3ModeAsString, 
				this.mTrxParams[index].OldDmModeAsString, 
				this.mTrxParams[index].NoiseAsString, 
				this.mTrxParams[index].SNRMultAsString, 
				this.mTrxParams[index].HwStatusAsString, 
				this.mTrxParams[index].SwStatusAsString, 
				this.mTrxParams[index].Type, "Details"	
			};
			
			// eventHandlersDisabled records whether the grid was enabled on entry. The last step
			// sets Enabled back to that value, so a grid already disabled by ScanForTrx stays
			// disabled.
			bool eventHandlersDisabled;
			if (Common.mTransceiversForm.dgvTrx.Enabled){
				Common.mTransceiversForm.dgvTrx.Enabled = false;
				eventHandlersDisabled = true;
			}
			else{
				eventHandlersDisabled = false;
			}

			// Find out if trx is already in grid view table
			var rowIndex = -1;
			// If the grid has more rows than index, the row with this port is looked for. When no
			// row matches, a new row is added; with port -1 the search compares against 0.
			if (Common.mTransceiversForm.dgvTrx.Rows.Count > index)
			{
				var loopTo1 = Common.mTransceiversForm.dgvTrx.Rows.Count - 1;
				for (int i = 0; i <= loopTo1; i++)
				{
					// Column 0 holds the 1-based port, so port 2 matches a row that shows 3. VB
					// object equality compares the boxed cell value numerically.
					if (Operators.ConditionalCompareObjectEqual(Common.mTransceiversForm.dgvTrx.Rows[i].Cells[0].Value, port + 1, false))
					{
						rowIndex = i;
						break;
					}
				}
			}
			// A matching row has its first 15 cells overwritten and keeps its trailing "Details"
			// cell; a new row receives all 16 values.
			if (rowIndex >= 0)
			{
				// Update row in table
				Common.mTransceiversForm.dgvTrx[0, rowIndex].Value = newRow[0];
				Common.mTransceiversForm.dgvTrx[1, rowIndex].Value = newRow[1];
				Common.mTransceiversForm.dgvTrx[2, rowIndex].Value = newRow[2];
				Common.mTransceiversForm.dgvTrx[3, rowIndex].Value = newRow[3];
				Common.mTransceiversForm.dgvTrx[4, rowIndex].Value = newRow[4];
				Common.mTransceiversForm.dgvTrx[5, rowIndex].Value = newRow[5];
				Common.mTransceiversForm.dgvTrx[6, rowIndex].Value = newRow[6];
				Common.mTransceiversForm.dgvTrx[7, rowIndex].Value = newRow[7];
				Common.mTransceiversForm.dgvTrx[8, rowIndex].Value = newRow[8];
				Common.mTransceiversForm.dgvTrx[9, rowIndex].Value = newRow[9];
				Common.mTransceiversForm.dgvTrx[10, rowIndex].Value = newRow[10];
				Common.mTransceiversForm.dgvTrx[11, rowIndex].Value = newRow[11];
				Common.mTransceiversForm.dgvTrx[12, rowIndex].Value = newRow[12];
				Common.mTransceiversForm.dgvTrx[13, rowIndex].Value = newRow[13];
				Common.mTransceiversForm.dgvTrx[14, rowIndex].Value = newRow[14];
			}
			else
			{
				rowIndex = Common.mTransceiversForm.dgvTrx.RowCount;
				Common.mTransceiversForm.dgvTrx.Rows.Add(newRow);
			}
			
			// Format depending on state, HWID
			if (this.mTrxParams[index].HwidState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[1, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].HwidState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[1, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[1, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, SWID
			if (this.mTrxParams[index].SwidState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[2, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].SwidState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[2, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[2, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, IR led chain
			if (this.mTrxParams[index].IrLedStatusState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[3, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].IrLedStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[3, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[3, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
		
			// Format depending on state, Cable delay
			if (this.mTrxParams[index].CableDelayState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[4, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].CableDelayState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[4, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[4, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, hardware status
			if (this.mTrxParams[index].HwStatusState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[12, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].HwStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[12, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[12, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, software status
			if (this.mTrxParams[index].SwStatusState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[13, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].SwStatusState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[13, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[13, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, Trx Type
			if (this.mTrxParams[index].TypeState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[14, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].TypeState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[14, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[14, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, Port
			if (this.mTrxParams[index].TrxState == TrxParams.eTRX_PARAM_STATE.WARNING){
				Common.mTransceiversForm.dgvTrx[0, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mTrxParams[index].TrxState == TrxParams.eTRX_PARAM_STATE.FAULTY){
				Common.mTransceiversForm.dgvTrx[0, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				Common.mTransceiversForm.dgvTrx[0, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Select updated row
			Common.mTransceiversForm.dgvTrx.CurrentCell = Common.mTransceiversForm.dgvTrx.Rows[rowIndex].Cells[0];
			Common.mTransceiversForm.dgvTrx.Enabled = eventHandlersDisabled;
			}
			catch (System.Exception ex2)
			{
				// Rethrows with only the message, so callers such as ScanForTrx see a plain
				// Exception without the original type or stack.
				throw new System.Exception(ex2.Message);
			}
		}
		
		/// <summary>
		/// Probes ports 0..mTrxPortCount-1 for beacons at each port's address with bit 5 set, so
		/// port 3 becomes 35 (0x23). Each port gets up to three status attempts, 10 ms apart. A
		/// responding unit is added to the station's beacon list and kept only if ReadBeaconParams
		/// accepts its HWID. Returns false on exitReq or on an exception.
		/// </summary>
		public bool ScanForBeacons()
		{
			byte port = 0;
			bool found_beacon = false;
			
			try
			{
				Common.AppendStatusDelimiter();
				Common.AppendStatus("Scanning for beacons...", true);
				MyProject.Forms.frmMain.dgvBeacon.Sort(MyProject.Forms.frmMain.dgvBeacon.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
				MyProject.Forms.frmMain.dgvBeacon.Enabled = false;
				
				// Only the station's beacon list is cleared here; mConnectedBeacon is rewritten
				// for each port as it is probed.
				this.mBasestation.Beacons.Clear();
				
				// Scan the available ports for beacons
				var next_beacon_index = (byte)0;
				byte last_port = (byte)(this.mTrxPortCount - 1);
				for (port = 0; port <= last_port; port++)
				{
					int cnt = 0;
					while (true)
					{
						var param = new InfraStructureCmdRsp.TRXGetParam();
						param.ParamID = InfraStructureCmdRsp.TRX_PARAM_ID.TRXPAR_STATUS;
						param.Broadcast = false;
						param.Address = (byte)(port | 32);
						var ret_par = this.mBasestation.SendTrxCommand(param);
						if (ret_par.Exception == 0)
						{
							var p_status = ret_par.DataBytes[0];
							
							// Adjust the address accordingly and add to "collection" in service class
							this.mBasestation.AddBeacon(port, (byte)(port | 32));
							
							if (!found_beacon)
							{
								found_beacon = true;
								Common.AppendStatusDelimiter();
							}
							
							// The status travels as text and is converted back to a byte inside. A
							// null hwid makes ReadBeaconParams read the HWID itself and run the
							// 508 check.
							this.ReadBeaconParams(next_beacon_index, port, null, status: Conversions.ToString(p_status));
							// A null slot means the responder failed the HWID check. It is removed
							// from the beacon list at position next_beacon_index, where it was
							// appended, and the index is not advanced.
							if (this.mBeaconParams[next_beacon_index] == null)
							{
								this.mBasestation.Beacons.RemoveAt(next_beacon_index);
								Common.AppendStatus("No beacon found on port:" + Conversion.Str(port + 1), false);
								this.mConnectedBeacon[port] = false;
							}
							else
							{
								this.mConnectedBeacon[port] = true;
								Common.AppendStatus("Beacon found on port:" + Conversion.Str(port + 1), false);
								
								Common.AppendStatus("HWID = " + this.mBeaconParams[next_beacon_index].Hwid, false);
								Common.AppendStatus("SWID = " + this.mBeaconParams[next_beacon_index].Swid, false);
								Common.AppendStatus("TYPE = " + this.mBeaconParams[next_beacon_index].Type, false);
								Common.AppendStatus("SW STATUS = " + this.mBeaconParams[next_beacon_index].SwStatusAsString, false);
								
								Common.AppendStatusDelimiter();
								
								next_beacon_index = (byte)(next_beacon_index + 1);
							}
							break;
						}
						else
						{
							// cnt counts retries: failures with cnt 0 and 1 sleep and try again,
							// and the third failure marks the port empty.
							if (cnt < 2)
							{
								cnt += 1;
								Thread.Sleep(10);
							}
							else
							{
								Common.AppendStatus("No beacon found on port:" + Conversion.Str(port + 1), false);
								this.mConnectedBeacon[port] = false;
								found_beacon = false;
								break;
							}
							
						}
					}
					// Progress is (port+1)/mTrxPortCount, so port 0 of 4 shows 25%.
					Common.SetProgressValue((int)Math.Round((port + 1) / (double)this.mTrxPortCount * 100), 100);
					MyProject.Forms.frmMain.StatusBar.Text = "Scanning for beacon on port " + System.Convert.ToString(port + 1) + "...";
					if (MyProject.Forms.frmMain.exitReq)
					{
						return false;
					}
				}
				
				MyProject.Forms.frmMain.dgvBeacon.Enabled = true;
				// With no beacons, true is returned early and mScannedForBeacons stays false; only
				// a scan that found at least one beacon sets it.
				if (this.mBasestation.Beacons.Count > 0)
				{
				}
				else
				{
					Common.AppendStatus("No beacons found...", true);
					return true;
				}
			}
			catch (System.Exception ex)
			{
				MyProject.Forms.frmMain.dgvBeacon.Enabled = true;
				Common.AppendStatus("Scan for beacon on port " + System.Convert.ToString(port + 1) + ": " + ex.Message, true);
				return false;
			}
			
			this.mScannedForBeacons = true;
			return true;
		}
		
		/// <summary>
		/// Uses the same lookup rules as ReadTRXparams, applied to the beacon list. When hwid is
		/// null it is read from the unit, and its characters 13..15 must be "508"; otherwise the
		/// slot is set back to null and nothing is shown. ScanForBeacons uses that null to drop the
		/// unit, and a passed-in hwid skips the check.
		/// </summary>
		public void ReadBeaconParams(int index, int port = -1, string hwid = null, byte type = 0, string status = null)
		{
			try
			{
			// Lookup beacon in basestation sorted list if port id is not -1
			if (port != -1)
			{
				var loopTo = Common.mInfra.mBasestation.Beacons.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					if (Common.mInfra.mBasestation.Beacons[i].Port == port)
					{
						index = i;
						break;
					}
				}
			}
			
			// Initialise the element in the beacon params array
			if (this.mBeaconParams[index] != null)
			{
				this.mBeaconParams[index] = null;
			}
			
			// Read the parameters from the base station
			var beacon = (InfraStructureComponent.Beacon)this.mBasestation.Beacons[index];
			// The cast requires the list entry to be a Beacon; a failed cast reaches the caller
			// through the catch as a plain Exception.
			this.mBeaconParams[index] = new BeaconParams(beacon.Port);
			
			// If hwid not available read it from the beacon
			if (Operators.CompareString(hwid, null, false) == 0){
				Common.AppendStatus("Reading parameters on port " + Conversions.ToString(this.mBeaconParams[index].Port + 1) + "...", true);
				this.mBeaconParams[index].Hwid = beacon.Parameters.HwID;
				
				// Not a beacon unless the hwid variant is 508
				if(Operators.CompareString(Strings.Mid(this.mBeaconParams[index].Hwid, 13, 3), "508", false) != 0){
					this.mBeaconParams[index] = null;
					return;
				}
			}
			else{
				this.mBeaconParams[index].Hwid = hwid;
			}
			
			this.mBeaconParams[index].Swid = beacon.Parameters.SwID;
			this.mBeaconParams[index].Type = beacon.Parameters[this.mBeaconParams[index].Hwid];
			if (Operators.CompareString(status, null, false) == 0){
				this.mBeaconParams[index].SwStatus = beacon.Parameters.Status;
			}
			else{
				this.mBeaconParams[index].SwStatus = Conversions.ToByte(status);
			}
			// Hardware status is read only from booted units (status 5); other units show 255.
			if (this.mBeaconParams[index].SwStatus == 5){
				this.mBeaconParams[index].HwStatus = beacon.Parameters.HwStatus;
			}
			else{
				this.mBeaconParams[index].HwStatus = 255;
			}
			
			
			// Update GUI
			var newRow = new object[]{
				this.mBeaconParams[index].Port + 1,
				this.mBeaconParams[index].Hwid, 
				this.mBeaconParams[index].Swid, 
				this.mBeaconParams[index].HwStatusAsString, 
				this.mBeaconParams[index].SwStatusAsString, 
				this.mBeaconParams[index].Type, "Details"	
			};
			
			// Uses the same enable-and-restore pattern as the transceiver grid, so a grid disabled
			// by ScanForBeacons stays disabled.
			bool eventHandlersDisabled;
			if (MyProject.Forms.frmMain.dgvBeacon.Enabled){
				MyProject.Forms.frmMain.dgvBeacon.Enabled = false;
				eventHandlersDisabled = true;
			}
			else{
				eventHandlersDisabled = false;
			}
			
			// Find out if beacon is already in grid view table
			int rowIndex = 0;
			// The row search runs only when the grid has more rows than index, and the row it
			// selects gets all seven cells rewritten; otherwise a new row is appended.
			if (MyProject.Forms.frmMain.dgvBeacon.Rows.Count > index)
			{
				var loopTo1 = MyProject.Forms.frmMain.dgvBeacon.Rows.Count - 1;
				for (int i = 0; i <= loopTo1; i++)
				{
					if (Operators.ConditionalCompareObjectEqual(MyProject.Forms.frmMain.dgvBeacon.Rows[i].Cells[0].Value, port + 1, false))
					{
						rowIndex = i;
						break;
					}
				}
				// Update row
				MyProject.Forms.frmMain.dgvBeacon[0, rowIndex].Value = newRow[0];
				MyProject.Forms.frmMain.dgvBeacon[1, rowIndex].Value = newRow[1];
				MyProject.Forms.frmMain.dgvBeacon[2, rowIndex].Value = newRow[2];
				MyProject.Forms.frmMain.dgvBeacon[3, rowIndex].Value = newRow[3];
				MyProject.Forms.frmMain.dgvBeacon[4, rowIndex].Value = newRow[4];
				MyProject.Forms.frmMain.dgvBeacon[5, rowIndex].Value = newRow[5];
				MyProject.Forms.frmMain.dgvBeacon[6, rowIndex].Value = newRow[6];
			}
			else
			{
				rowIndex = MyProject.Forms.frmMain.dgvBeacon.RowCount;
				MyProject.Forms.frmMain.dgvBeacon.Rows.Add(newRow);
			}
			
			// Format depending on state, HWID
			if (this.mBeaconParams[index].HwidState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[1, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].HwidState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[1, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[1, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, SWID
			if (this.mBeaconParams[index].SwidState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[2, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].SwidState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[2, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[2, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, hardware status
			if (this.mBeaconParams[index].HwStatusState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[3, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].HwStatusState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[3, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[3, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, software status
			if (this.mBeaconParams[index].SwStatusState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[4, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].SwStatusState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[4, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[4, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, Beacon Type
			if (this.mBeaconParams[index].TypeState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[5, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].TypeState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[5, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[5, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Format depending on state, Port
			if (this.mBeaconParams[index].BeaconState == BeaconParams.eBEACON_PARAM_STATE.WARNING){
				MyProject.Forms.frmMain.dgvBeacon[0, rowIndex].Style.BackColor = System.Drawing.Color.Orange;
			}
			else if (this.mBeaconParams[index].BeaconState == BeaconParams.eBEACON_PARAM_STATE.FAULTY){
				MyProject.Forms.frmMain.dgvBeacon[0, rowIndex].Style.BackColor = System.Drawing.Color.Red;
			}
			else{
				MyProject.Forms.frmMain.dgvBeacon[0, rowIndex].Style.BackColor = System.Drawing.SystemColors.Window;
			}
			
			// Select updated row
			MyProject.Forms.frmMain.dgvBeacon.CurrentCell = MyProject.Forms.frmMain.dgvBeacon.Rows[rowIndex].Cells[0];
			MyProject.Forms.frmMain.dgvBeacon.Enabled = eventHandlersDisabled;
			}
			catch (System.Exception ex2)
			{
				// As in ReadTRXparams, only the message is carried into the new Exception.
				throw new System.Exception(ex2.Message);
			}
		}
	}
}
