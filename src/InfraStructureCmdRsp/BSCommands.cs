using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using InfraStructureUtility;
using LowLevelComm;
using CommPackets;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace InfraStructureCmdRsp
{
	#region BSCommand Classes

	class BSDlPld : BSCommand
	{
		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_DLPLD; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get { return null; }
		}
	}

	class BSGetPar : BSCommand
	{
		BS_PARAMIDENUM mlParamId;

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_GETPAR; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();

				bsRequestFrame.Command = (byte) Command;
				bsRequestFrame.AddDataByte((byte) mlParamId);

				return bsRequestFrame;
			}
		}

		public BS_PARAMIDENUM ParamId {
			get { return mlParamId; }
			set { mlParamId = value; }
		}
	}

	class BSGetTrxPar : BSCommand
	{
		TRX_PARAM_ID mlTrxParamId;
		byte mbTrxAddress;

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_GETTRXPAR; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();
				bsRequestFrame.Command = (byte) Command;
				// The transceiver address precedes the parameter id in the data bytes.
				bsRequestFrame.AddDataByte(mbTrxAddress);
				bsRequestFrame.AddDataByte((byte) mlTrxParamId);

				return bsRequestFrame;
			}
		}

		public TRX_PARAM_ID TrxParamId {
			get { return mlTrxParamId; }
			set { mlTrxParamId = value; }
		}

		public byte TrxAddress {
			get { return mbTrxAddress; }
			set { mbTrxAddress = value; }
		}
	}

	class BSFillMem : BSCommand
	{
		long mlStartAddress;
		long mlEndAddress;
		long mlFillData;
		BS_MEMTYPE meMemType;

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_FILLMEM; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();
				bsRequestFrame.Command = (byte) Command;
				bsRequestFrame.AddDataByte((byte) meMemType);
				// Only the low 16 bits of each address are sent, high byte first. For example,
				// 0x1234 goes out as 0x12, 0x34, and bits above 0xFFFF are dropped.
				bsRequestFrame.AddDataByte((byte) ((mlStartAddress & 0xFF00) / 256));
				bsRequestFrame.AddDataByte((byte) (mlStartAddress & 0xFF));
				bsRequestFrame.AddDataByte((byte) ((mlEndAddress & 0xFF00) / 256));
				bsRequestFrame.AddDataByte((byte) (mlEndAddress & 0xFF));
				// FillData is cut to its lowest byte, so only patterns 0..255 reach the station.
				bsRequestFrame.AddDataByte((byte) mlFillData);

				return bsRequestFrame;
			}
		}

		public long StartAddress {
			get { return mlStartAddress; }
			set { mlStartAddress = value; }
		}

		public long EndAddress {
			get { return mlEndAddress; }
			set { mlEndAddress = value; }
		}

		public long FillData {
			get { return mlFillData; }
			set { mlFillData = value; }
		}

		public BS_MEMTYPE MemType {
			get { return meMemType; }
			set { meMemType = value; }
		}
	}

	class BSGo : BSCommand
	{
		long mlExecutionAddress;

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_GO; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();
				bsRequestFrame.Command = (byte) Command;
				// The execution address is sent like the fill addresses: low 16 bits, high byte
				// first.
				bsRequestFrame.AddDataByte((byte) ((mlExecutionAddress & 0xFF00) / 256));
				bsRequestFrame.AddDataByte((byte) (mlExecutionAddress & 0xFF));

				return bsRequestFrame;
			}
		}

		public long ExecutionAddress {
			get { return mlExecutionAddress; }
			set { mlExecutionAddress = value; }
		}
	}

	class BSHwTest : BSCommand
	{
		long mlNofBytesToWrite;
		byte mbTestNumber;
		byte mbTestParameter;

		public byte TestNumber {
			get { return mbTestNumber; }
			set { mbTestNumber = value; }
		}

		public byte TestParameter {
			set { mbTestParameter = value; }
			get { return mbTestParameter; }
		}

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_HWTEST; }
		}

		//HwTest(byte) contructor overload is for HW Tests that do not take parameters
		public BSHwTest(byte number, byte param) : base()
		{
			this.mbTestNumber = number;
			this.mbTestParameter = param;
		}
		public BSHwTest(byte number) : base()
		{
			this.mbTestNumber = number;
			this.mbTestParameter = 0;
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();

				bsRequestFrame.Command = (byte) Command;
				bsRequestFrame.AddDataByte(TestNumber);
				// A parameter of 0 is never sent, so BSHwTest(n, 0) produces the same frame as
				// BSHwTest(n).
				if (mbTestParameter != 0) {
					bsRequestFrame.AddDataByte(TestParameter);
				}

				return bsRequestFrame;
			}
		}
	}
	#endregion

	#region Class Commands
	public class BSCommands
	{
		#region Class Variables
		CommQueue moCommandQueue;
		PROTOCOL_SEND_MODE moProtocolSendMode;
		private bool mblnWaitForResponse;
		BSResponseFrame moResponseFrame;
		#endregion

		#region Properties

		public PROTOCOL_SEND_MODE ProtocolSendMode {
			get { return moProtocolSendMode; }
			set { moProtocolSendMode = value; }
		}

		public BSResponseFrame ResponseFrame {
			get { return moResponseFrame; }
			set { moResponseFrame = value; }
		}

		public CommQueue CommandQueue {
			get { return moCommandQueue; }
			set { moCommandQueue = value; }
		}

		public bool WaitForResponse {
			get { return mblnWaitForResponse; }
			set { mblnWaitForResponse = value; }
		}
		#endregion

		#region Class Methods
		//overload of command function that does not require a reqID value to be passed in
		public BSResponseFrame SendCommand(BSCommand cmd, [Optional, DefaultParameterValue((byte) 0)] ref byte reqID)
		{
			return SendCommand(cmd.AsBSRequestFrame, ref reqID);
		}

		public BSResponseFrame SendCommand (BSRequestFrame requestFrame, [Optional, DefaultParameterValue((byte) 0)] ref byte reqID)
		{
			BSResponseFrame response = null;

			try {
				//send command frame
				response = CommandQueue.EnqueueBSRequest(requestFrame, mblnWaitForResponse, ref reqID);

			} catch (Exception) {
				// A failure while the interface is closed is replaced by a generic connection
				// message. Any other failure is rethrown with its original stack.
				if (!moCommandQueue.CommInterface.IsOpen) {
					//throw exception to upper application
					throw new Exception("Lost connection with base station.");
				} else {
                    throw;
				}
			}

			return response;
		}

		//This function constructs the BSWrMem byte array and calls
		//SendCommand to write to BaseStation memory
		public bool WriteMem(BS_MEMTYPE MemType, long StartAddress, long NofBytesToWrite, byte[] ByteData)
		{
			//construct bsWrMem object
			BSWrMem bsWrMem = new BSWrMem();

			bsWrMem.MemType = MemType;
			bsWrMem.StartAddress = StartAddress;
			int i;
			// ByteData must hold at least NofBytesToWrite bytes. The result is always true,
			// whatever the station answers.
			for (i = 0; i <= NofBytesToWrite - 1; i++) {
				bsWrMem [i] = ByteData [i];
			}
			bsWrMem.NofBytesToWrite = NofBytesToWrite;
			byte reqId = 0;
			SendCommand(bsWrMem, ref reqId);
			return true;
		}

		//This function constructs the BSRdMem byte array and calls
		//SendCommand to read from BaseStation memory
		//This overload copies the response data into the given array
		public bool ReadMem(BS_MEMTYPE MemType, long StartAddress, long NofBytesToRead, ref byte[] ByteData)
		{
			//construct bsReadMem object
			BSRdMem bsRdMem = new BSRdMem();
			bsRdMem.MemType = MemType;
			bsRdMem.StartAddress = StartAddress;
			bsRdMem.NofBytesToRead = NofBytesToRead;
			int i;

			byte reqID = 0;
			CommPackets.BSResponseFrame response = SendCommand(bsRdMem, ref reqID);
			//return command response to lower layer
			for (i = 0; i <= response.Length - 1; i++) {
				ByteData [i] = response.DataBytes [i];
			}
			return true;
		}

		//This overload returns the response frame
		public BSResponseFrame ReadMem(BS_MEMTYPE MemType, long StartAddress, long NofBytesToRead)
		{
			//construct bsReadMem object
			BSRdMem bsRdMem = new BSRdMem();
			bsRdMem.MemType = MemType;
			bsRdMem.StartAddress = StartAddress;
			bsRdMem.NofBytesToRead = NofBytesToRead;

			byte reqID = 0;
			return SendCommand(bsRdMem, ref reqID);
		}

		public bool Go(int executionAddress)
		{
			//construct bsGo object
			BSGo bsGo = new BSGo();

			bsGo.ExecutionAddress = executionAddress;
			// This leaves WaitForResponse set to true for every later command, not only for Go.
			WaitForResponse = true;
			byte reqID = 0;
			SendCommand(bsGo, ref reqID);
			return true;
		}

		public bool IRTransmitD1Batch(GenericDisplayPacket[] wakeupFrames, int[] wakeupTimesMs, GenericDisplayPacket[] irFrames, bool hiSpeed)
		{
			//Send wakeup cycle for D1
			IRD1WakeupStart(wakeupFrames [0], wakeupFrames [1], wakeupTimesMs [0], wakeupTimesMs [1], wakeupTimesMs [2]);
			//Send IR frames
			byte[] reqIds = null;
			// A null wakeup frame makes IRTransmitBatch skip its own wakeup start and stop,
			// because this method sends them itself.
			IRTransmitBatch(null, -1, irFrames, hiSpeed, null, ref reqIds, 1);
			//Send wakeup cycle to stop D1 sequence
			IRWakeupStop(wakeupFrames [0]);
			return true;
		}

		public bool IRTransmitBatch(GenericDisplayPacket wakeupFrame, int wakeupTimeMs, GenericDisplayPacket[] irFrames, bool hiSpeed, [Optional, DefaultParameterValue(null)] BackgroundWorker worker, [Optional, DefaultParameterValue(null)] ref byte[] reqID, int cmd_depth = 1)
		{
			if (wakeupFrame != null) {
				// Send wakeup frame
				// if background worker is used
				// instead of adding 5 seconds (wakeupTimeMs) at once,
				// it will be added 50 msec at a time, the background
				// worker will have progress update every 50 msec
				if (worker != null) {
					// Send wakeup frame with NO WAIT
					IRWakeupStart(wakeupFrame, 0);
					// add progress through background worker
					worker.ReportProgress(1, "Wakeup...");
					// The loop runs from 0 to wakeupTimeMs inclusive in steps of 50. For example,
					// 5000 ms gives 101 sleeps (about 5050 ms) and progress values 0, 1, 2, ...,
					// 100.
					if (wakeupTimeMs > 0) {
						// wait wakeup time in 50 msec at a time
						for (int i = 0; i <= wakeupTimeMs; i += 50) {
							//this equation figures the percentage and send it back
							//to the calling GUI for a smoother progress bar
							worker.ReportProgress((int) Math.Round(i / (double) wakeupTimeMs * 100));
							//wait 50 msec
							Thread.Sleep(50);
							// Cancelling during wakeup sends the stop frame and returns false
							// before any IR frame is sent.
							if (worker.CancellationPending) {
								// stop wakeup
								IRWakeupStop(wakeupFrame);
								return false;
							}
						}
					}
				} else {
					// if legacy version without backgorund worker is used
					// just use the old way of wakeup time wait
					IRWakeupStart(wakeupFrame, wakeupTimeMs);
				}
			}
			// End of sending wakeup frame
			bool hspOld = false;
			// The saved values are only meaningful when hiSpeed is true. Restoring happens under
			// the same condition.
			int cmdDepthOld = 0;
			SourceLevels oldTraceLevel = default(SourceLevels);

			//check to see if speed is hispeed
			if (hiSpeed) {
				// wait until all pending ops are done
				CommandQueue.WaitForAllPendingOperations();
				// store old waitnforresponse
				hspOld = WaitForResponse;
				// set waitforresponse to false
				WaitForResponse = false;
				// store the old depth
				cmdDepthOld = CommandQueue.CommandDepth;
				// set the command depth as given (for demo use)
				CommandQueue.CommandDepth = cmd_depth;
				// Lower Tracelevel
				MyTrace.TraceEvent(TraceEventType.Warning, 1, "Minimizing trace output during IR TX");
				// The queue is drained before WaitForResponse and CommandDepth change, so no
				// queued command runs under the new settings.
				MyTrace.Trace.Flush();
				// Store Tracelevel
				oldTraceLevel = MyTrace.Trace.Switch.Level;
				// Set Tracelevel
				MyTrace.Trace.Switch.Level = SourceLevels.Error;
			}

			// UBound is -1 for an empty array, so no frame is sent, but the wakeup stop is still
			// sent when a wakeup frame was given.
			try {
				for (int IRI = 0; IRI <= Information.UBound(irFrames, 1); IRI++) {
					//check for holdoff
					if (irFrames [IRI].HoldOff > 0) {
						// wait for pending ops
						CommandQueue.WaitForAllPendingOperations();
						// wait for the appropriate time
						Thread.Sleep(irFrames [IRI].HoldOff);
					}
					//check if reqid is nothing
					if (reqID == null) {
						//no reqid given, use a temporary reqid
						byte reqTemp = 0;
						// When reqID is given it must have at least as many entries as irFrames, since
						// entry IRI receives that frame's request id.
						IRTransmitSingle(irFrames [IRI], ref reqTemp);
					} else {
						//reqid given, use pre reqid
						IRTransmitSingle(irFrames [IRI], ref reqID [IRI]);
					}
					// put a command int every 10 commands
					if ((IRI + 1) % 10 == 0 ) {
						//command interception
						CommandQueue.WaitForPendingQueue();
					}
					// if cancel is invoked, break the loop.
					if (worker != null) {
						// Cancelling here still restores the hi-speed settings and sends the wakeup
						// stop, and the method returns true.
						if (worker.CancellationPending) {
							break;
						}
					}
				}
			} finally {
				// check to see if it is hi speed
				if (hiSpeed) {
					// wait for all pending ops again
					CommandQueue.WaitForAllPendingOperations();
					// restore old waitnforresponse
					WaitForResponse = hspOld;
					// restore old depth
					CommandQueue.CommandDepth = cmdDepthOld;
					// Restore Tracelevel
					MyTrace.Trace.Switch.Level = oldTraceLevel;
				}
			}
			// only send wakeup if it passed
			if (wakeupFrame != null) {

				// Send wakeup with WAIT
				IRWakeupStop(wakeupFrame);
			}
			return true;
		}

		public bool IRTransmitSingle(GenericDisplayPacket irFrame, [Optional, DefaultParameterValue((byte) 0)] ref byte reqID)
		{
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			// TagId is the send mode plus an offset: 0 for a data frame, 1 for wakeup start and 2
			// for wakeup stop. The sum is taken as a byte.
			bsIRTransmit.TagId = (SEND_MODE)(((byte) SEND_MODE.SEND_DATA) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = irFrame.AsByteBuffer();

			SendCommand(bsIRTransmit, ref reqID);
			return true;
		}

		//Overload of IRTransmitSingle that returns response in byref paramenter
		public BSResponseFrame IRTransmitSingle(GenericDisplayPacket irFrame, ref BSResponseFrame response)
		{
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			bsIRTransmit.TagId = (SEND_MODE)(((byte) SEND_MODE.SEND_DATA) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = irFrame.AsByteBuffer();

			byte reqId = 0;
			BSResponseFrame responseFrame = SendCommand(bsIRTransmit, ref reqId);

			response = responseFrame;
			return responseFrame;
		}

		public bool IRTransmitSingleSpec(GenericDisplayPacket irFrame, SEND_MODE tag)
		{
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			// The caller's tag replaces the fixed offset used by the other transmit methods.
			bsIRTransmit.TagId = (SEND_MODE)(((byte) tag) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = irFrame.AsByteBuffer();

			byte reqId = 0;
			SendCommand(bsIRTransmit, ref reqId);
			return true;
		}

		public bool IRWakeupStart(GenericDisplayPacket wakeupFrame, int waitTimeMs = -1)
		{
			//Construct ir wakeup object
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			bsIRTransmit.TagId = (SEND_MODE)(((byte) SEND_MODE.SEND_WAKEUP_START) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = wakeupFrame.AsByteBuffer();

			byte reqId = 0;
			SendCommand(bsIRTransmit, ref reqId);
			// With the default of -1, or with 0, this returns right after sending and does not
			// wait.
			if (waitTimeMs > 0) {
				Thread.Sleep(waitTimeMs);
			}
			return true;
		}

		public bool IRD1WakeupStart(GenericDisplayPacket wakeupFrame, GenericDisplayPacket preChargeFrame, int t1, int t2, int t3)
		{
			// Each step waits its full time before the next frame is sent, so the cycle lasts at
			// least t1 + t2 + t3 ms.
			IRWakeupStart(wakeupFrame, t1);
			IRWakeupStart(preChargeFrame, t2);
			IRWakeupStart(wakeupFrame, t3);
			return true;
		}

		public bool IRWakeupStop(GenericDisplayPacket wakeupFrame)
		{
			//Construct ir wakeup stop object
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			bsIRTransmit.TagId = (SEND_MODE)(((byte) SEND_MODE.SEND_WAKEUP_STOP) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = wakeupFrame.AsByteBuffer();
			byte reqID = 0;
			SendCommand(bsIRTransmit, ref reqID);
			return true;
		}

		public BSResponseFrame IRWakeupStop(GenericDisplayPacket wakeupFrame, ref BSResponseFrame response)
		{
			//Construct ir wakeup stop object
			BSTrIrPl bsIRTransmit = new BSTrIrPl();

			bsIRTransmit.TagId = (SEND_MODE)(((byte) SEND_MODE.SEND_WAKEUP_STOP) + ((byte) moProtocolSendMode));
			bsIRTransmit.PlData = wakeupFrame.AsByteBuffer();

			byte reqId = 0;
			var responseFrame = SendCommand(bsIRTransmit, ref reqId);

			response = responseFrame;
			return responseFrame;
		}

		public bool TxMask(int[] enabledPorts)
		{
			BSIrTxMask bsIrTxMask = new BSIrTxMask();
			int i;

			for (i = 0; i <= Information.UBound(enabledPorts, 1); i++) {
				// Each listed port is enabled. Port numbers must be in 0..127.
				bsIrTxMask [enabledPorts [i]] = true;
			}
			// The timeout is raised for this command only. Afterwards it is set to 5000, not to
			// the value it had before.
			CommandQueue.Timeout = 4000;
			byte reqId = 0;
			SendCommand(bsIrTxMask, ref reqId);
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			return true;
		}

		public bool TxMaskIS2(int[] enabledPorts)
		{
			//Construct Tx mask packet
			BSIrTxIS2Mask bsTxMask = new BSIrTxIS2Mask();
			for (int EPI = 0; EPI <= Information.UBound(enabledPorts, 1); EPI++) {
				bsTxMask [enabledPorts [EPI]] = true;
			}
			//wait longer for answer
			CommandQueue.Timeout = 4000;
			//Send command frame

			byte reqId = 0;
			SendCommand(bsTxMask, ref reqId);
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			return true;
		}

		public BSResponseFrame HwTest(byte testNumber)
		{
			BSHwTest hwTest = new BSHwTest(testNumber);

			// Hardware tests get a 4000 ms timeout. The value is reset to 5000 once the response
			// arrives.
			CommandQueue.Timeout = 4000;
			//wait longer for answer
			byte reqId = 0;
			BSResponseFrame response = SendCommand(hwTest, ref reqId);
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			return response;
		}

		public BSResponseFrame HwTest(byte testNumber, byte testParameter)
		{
			//Send Hw test command
			BSHwTest hwTest = new BSHwTest(testNumber, testParameter);

			CommandQueue.Timeout = 4000;
			//wait longer for answer
			byte reqId =0;
			BSResponseFrame response = SendCommand(hwTest, ref reqId);
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			return response;
		}

		public bool RxMask(int[] enabledPorts)
		{
			BSIrRxMask bsIrRxMask = new BSIrRxMask();
			int i;

			for (i = 0; i <= Information.UBound(enabledPorts, 1); i++) {
				bsIrRxMask [enabledPorts [i]] = true;
			}
			//wait longer for answer
			CommandQueue.Timeout = 4000;
			byte reqId = 0;
			SendCommand(bsIrRxMask, ref reqId);
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
			return true;
		}

		public BSResponseFrame SetParameter(BS_PARAMIDENUM parameterID, params byte[] parameterData)
		{
			//construct BSSetPar object
			BSSetPar bsSetPar = new BSSetPar();

			bsSetPar.ParamId = parameterID;
			bsSetPar.DataBytes = parameterData;

			//check for test cmds that need higher timeout
			if (parameterData.Length > 0 && parameterData [0] > 0) {
				switch ((BS_TESTCOMMANDS) parameterData [0]) {
					//selftest
					case BS_TESTCOMMANDS.HWTEST_3:
						CommandQueue.Timeout = 9000;
						break;
					//infraled onboard test mode
					case BS_TESTCOMMANDS.HWTEST_5:
						CommandQueue.Timeout = 5500;
						// The 7000 ms value overwrites 5500, so 7000 is what this test uses.
						CommandQueue.Timeout = 7000;
						break;
					//ISI-1 reset
					case BS_TESTCOMMANDS.HWTEST_16:
						// WaitForResponse stays false after this call, so later commands are also
						// sent without waiting.
						WaitForResponse = false;
						break;
					default:
						CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;
						break;
				}
			}

			//send command frame
			byte reqId =0;
			BSResponseFrame bsRes = SendCommand(bsSetPar, ref reqId);
			// Every path, including 9000 and 7000, ends with the timeout back at 5000.
			CommandQueue.Timeout = CommQueue.TIMEOUT_DEFAULT;

			// store response
			ResponseFrame = bsRes;

			//return response
			return bsRes;
		}

		public BSResponseFrame GetParameter(BS_PARAMIDENUM parameterID)
		{
			//construct BSGetPar object
			BSGetPar bsGetPar = new BSGetPar();

			bsGetPar.ParamId = parameterID;

			//send command frame
			byte reqId = 0;
			return SendCommand(bsGetPar, ref reqId);
		}

		public int GetParameter(BS_PARAMIDENUM parameterID, ref byte[] parameterData)
		{
			//construct BSGetPar object
			BSGetPar bsGetPar = new BSGetPar();
			BSResponseFrame bsRes = null;

			bsGetPar.ParamId = parameterID;

			//send command frame
			byte reqId = 0;
			bsRes = SendCommand(bsGetPar, ref reqId);
			if (bsRes != null) {
				if (bsRes.Length > 0) {
					// parameterData is left unchanged when the response carries no data bytes.
					parameterData = bsRes.DataBytes;
				}
				// The response's exception code is returned. -1 means no response frame came back.
				return bsRes.Exception;
			} else {
				return -1;
			}
		}

        //This commad asks the base station to read its internal 
        //flash memory and calculate the checksum and send the results back
        public BSResponseFrame CalcSum(int startAddress, int endAddress)
		{
			//construct BSCalcChk object
			BSCalcChk bsCalcChk = new BSCalcChk();

			bsCalcChk.StartAddress = startAddress;
			bsCalcChk.EndAddress = endAddress;

			//send command frame
			byte reqId = 0;
			return SendCommand(bsCalcChk, ref reqId);
		}

		public BSResponseFrame RamTest(int startAddress, int endAddress)
		{
			//construct BSRamTst object
			BSRamTst bsRamTst = new BSRamTst();

			bsRamTst.StartAddress = startAddress;
			bsRamTst.EndAddress = endAddress;

			//send command frame
			byte reqId = 0;
			return SendCommand(bsRamTst, ref reqId);
		}

		public BSResponseFrame FillMem(int startAddress, int endAddress, byte pattern)
		{
			//construct BSFillMem object
			BSFillMem bsFillMem = new BSFillMem();

			bsFillMem.StartAddress = startAddress;
			bsFillMem.EndAddress = endAddress;
			bsFillMem.FillData = pattern;
			bsFillMem.MemType = BS_MEMTYPE.MEM_RAM;

			//send command frame
			byte reqId =0;
			return SendCommand(bsFillMem, ref reqId);
		}

		public BSResponseFrame FillMem(BS_MEMTYPE memType, int startAddress, int endAddress, byte pattern)
		{
			//construct BSFillMem object
			BSFillMem bsFillMem = new BSFillMem();

			bsFillMem.StartAddress = startAddress;
			bsFillMem.EndAddress = endAddress;
			bsFillMem.FillData = pattern;
			bsFillMem.MemType = memType;

			//send command frame
			byte reqId =0;
			return SendCommand(bsFillMem, ref reqId);
		}

		public bool MeasureCableLength(byte trxAddress)
		{
			//construct bsSetCableLen object
			BSCableLen bsSetCableLen = new BSCableLen();

			bsSetCableLen.TrxAddress = trxAddress;

			//send command frame
			byte reqId = 0;
			SendCommand(bsSetCableLen, ref reqId);
			return true;
		}

		public BSResponseFrame LocalTrxCmd(TRXCommand trxCmd)
		{
			//create BSTrxLocCmd
			BSTrxLocCmd bsTrxLocCmd = new BSTrxLocCmd();

			bsTrxLocCmd.LocalTRXCommand = trxCmd;

			byte reqId = 0;
			return SendCommand(bsTrxLocCmd, ref reqId);
		}

		public BSResponseFrame LocalTrxCmd2(TRXCommand trxCmd, int port)
		{
			//create BSTrxLocCmd
			BSTrxLocCmd2 bsTrxLocCmd2 = new BSTrxLocCmd2();

			bsTrxLocCmd2.LocalTRXCommand = trxCmd;
			bsTrxLocCmd2.TRXAddress = trxCmd.Address;
			// The port is truncated to a byte, so values above 255 wrap.
			bsTrxLocCmd2.BSPortNumber = (byte)port;

			byte reqId = 0;
			return SendCommand(bsTrxLocCmd2, ref reqId);
		}

		public BSResponseFrame TrxGetPar(TRXGetParam trxParam)
		{
			//construct BSGetTrxPar object
			BSGetTrxPar bsGetTrxPar = new BSGetTrxPar();

			bsGetTrxPar.TrxParamId = trxParam.ParamID;
			bsGetTrxPar.TrxAddress = trxParam.Address;

			//send command frame
			byte reqId = 0;
			return SendCommand(bsGetTrxPar, ref reqId);
		}

		public BSResponseFrame TrxSetPar(TRXSetParam trxParam)
		{
			//construct BSSetTrxPar object
			BSSetTrxPar bsSetTrxPar = new BSSetTrxPar();

			bsSetTrxPar.TrxParamId = trxParam.ParameterID;
			bsSetTrxPar.ParamData = trxParam.ParameterData;
			bsSetTrxPar.TrxAddress = trxParam.Address;

			//send command frame
			byte reqId = 0;
			return SendCommand(bsSetTrxPar, ref reqId);
		}
		#endregion // Class Methods
	}
	#endregion // Class Commands

	/// <summary>
	/// The wire mask is 16 bytes, one bit per port for 128 ports. A cleared bit means the port is
	/// enabled, and every bit starts set.
	/// </summary>
	class BSIrRxMask : BSCommand
	{
		BitArray mbitMask;
		byte[] mbMask;
		const byte cmbMaskSize = 16;

		public BSIrRxMask() : base()
		{
			mbitMask = new BitArray(128);
			mbitMask.SetAll(true);
			mbMask = new byte[] { 0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF };
		}

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_IRRXMASK; }
        }

        public override BSRequestFrame AsBSRequestFrame {
			get {
				BSRequestFrame bsRequestFrame = new BSRequestFrame();
				int i = 0;

				//first byte of request frame is the command
				bsRequestFrame.Command = (byte) Command;
				//add array to request frame
				for (i = 0; i <= cmbMaskSize - 1; i++) {
					// Port 0 is bit 0 of the first byte, and port 127 is bit 7 of the last byte.
					bsRequestFrame.AddDataByte(mbMask [i]);
				}

				return bsRequestFrame;
			}
		}

		public bool this[int port]
		{
			get { return mbitMask[port]; }
			set {
				// The BitArray stores the inverse of the value given, as Enable reads it: true
				// for a disabled port.
				mbitMask [port] = !value;
				// Port p maps to byte p / 8 and bit p % 8. For example, port 13 is byte 1, bit 5,
				// mask 0x20.
				int mLogicByteNumber = port / 8;
				int mLogicBit = port - mLogicByteNumber * 8;
				int mRealBit = (int) Math.Pow(2, mLogicBit);
				if (value) {
					// Enabling a port clears its bit, and disabling sets it.
					mbMask [mLogicByteNumber] &= (byte) ~mRealBit;
				} else {
					mbMask [mLogicByteNumber] |= (byte) mRealBit;
				}
			}
		}

		public BitArray Enable {
			set {
				mbitMask = value;
				// The BitArray must hold at least 128 entries. A true entry sets the port's bit
				// (disabled) and a false entry clears it, as the indexer stores them.
				for (int i = 0; i <= 127; i++) {
					bool isEnabled = !mbitMask[i];
					int mLogicByteNumber = i / 8;
					int mLogicBit = i - mLogicByteNumber * 8;
					int mRealBit = (int) Math.Pow(2, mLogicBit);
					if (isEnabled) {
						mbMask [mLogicByteNumber] &= (byte) ~mRealBit;
					} else if(isEnabled == false) {
						mbMask [mLogicByteNumber] |= (byte) mRealBit;
					}
				}
			}
			get { return mbitMask; }
        }

        // Disable all ports
        public void Disable()
        {
            // Only the byte mask is reset. The BitArray and the indexer's getter keep their
            // values.
            mbMask = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        }
    }

	/// <summary>
	/// Same 16-byte mask as the receive mask: a cleared bit enables the port, and every bit starts
	/// set.
	/// </summary>
	class BSIrTxMask : BSCommand
	{
		BitArray mbitMask;
		byte[] mbMask;
		const byte cmbMaskSize = 16;

		public BSIrTxMask() : base()
		{
			mbitMask = new BitArray(128);
			mbitMask.SetAll(true);
			mbMask = new byte[] { 0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF,
				0xFF };
		}

		public override BS_COMMANDS Command {
			get { return BS_COMMANDS.TD_IRTXMASK; }
		}

		public override CommPackets.BSRequestFrame AsBSRequestFrame {
			get {
				CommPackets.BSRequestFrame bsRequestFrame = new CommPackets.BSRequestFrame();
				int i = 0;

				//first byte of request frame is the command
				bsRequestFrame.Command = (byte) Command;
				//add array to request frame
				for (i = 0; i <= cmbMaskSize - 1; i++) {
					bsRequestFrame.AddDataByte(mbMask [i]);
				}

				return bsRequestFrame;
			}
		}

		public bool this[int port]
		{
			get { return mbitMask[port]; }
			set {
				// The BitArray stores the inverse of the value given, so the getter returns true
				// for a disabled port.
				mbitMask [port] = !value;
				int mLogicByteNumber = port / 8;
				int mLogicBit = port - mLogicByteNumber * 8;
				int mRealBit = (int) Math.Pow(2, mLogicBit);
				if (value) {
					mbMask [mLogicByteNumber] &= (byte) ~mRealBit;
				} else {
					mbMask [mLogicByteNumber] |= (byte) mRealBit;
				}
			}
		}

		public BitArray Enable {
			set {
				mbitMask = value;
				for (int i = 0; i <= 127; i++) {
					bool isEnabled = !mbitMask[i];
					int mLogicByteNumber = i / 8;
					int mLogicBit = i - mLogicByteNumber * 8;
					int mRealBit = (int) Math.Pow(2, mLogicBit);
					if (isEnabled) {
						mbMask [mLogicByteNumber] &= (byte) ~mRealBit;
					} else if(isEnabled == false) {
						mbMask [mLogicByteNumber] |= (byte) mRealBit;
					}
				}
			}
			get { return mbitMask; }
		}
	}

	#region HWTest class copy

	/// <summary>
	/// Builds a raw frame byte by byte: STX, test number, data length, data, then a checksum over
	/// all earlier bytes.
	/// </summary>
	class BSHwTestCopy
	{
		// where in the byte array is the data stored
		private const int STX_INDEX = 0;
		private const int CMD_INDEX = 1;
		private const int DATALEN_INDEX = 2;
		private const int DATA_INDEX = 3;
		private const int PARAM_INDEX = 3;
		private BS_TESTCOMMANDS mbTestNumber;
		private byte mbTestParameter;
		private byte[] mbByteData;
		private byte mbDataLen;

		public BS_TESTCOMMANDS TestNumber {
			set {
                // These two tests take a parameter, so the length, parameter and checksum are
                // added later by TestParameter. All other tests are completed here with length 0
                // and a checksum.
                if (value == BS_TESTCOMMANDS.HWTEST_1 | value == BS_TESTCOMMANDS.HWTEST_18)
                {
                    this.Add((byte)value);
                }
                else
                {
                    this.Add((byte)value);
                    this.Add(0x00);
                    this.AddChecksum();
                }
                // The test number must be set before TestParameter, because that setter reads
                // mbTestNumber.
                mbTestNumber = value;
            }
		}

		public byte TestParameter {
			set {
			    // For other tests the parameter is ignored, since their frame is already complete.
			    if (mbTestNumber == BS_TESTCOMMANDS.HWTEST_1 | mbTestNumber == BS_TESTCOMMANDS.HWTEST_18)
			    {
			        this.Add(0x01);
			        this.Add(value);
                    this.AddChecksum();
                }
			}
		}

		public byte[] ByteData {
			get { return mbByteData; }
		}

		// constructor
		public BSHwTestCopy()
		{
			mbDataLen = 0x00;
			// stx
			this.Add(0x02);
		}

		// add the checksum to the byte array
		private void AddChecksum()
		{
			//byte instead of integer
			byte chkSum = 0;
			// The checksum is the byte sum of every byte so far, STX included, wrapping at 256.
			// For example, 0x02 + 0x05 + 0x00 gives 0x07.
			foreach (byte dataByte in mbByteData) {
				chkSum += dataByte;
			}
			Add(chkSum);
		}

		// pass in a byte instead of long for this Add()
		private int Add(byte value)
		{
			// The array grows by exactly one byte per call, so mbDataLen always equals its length.
			mbByteData = (byte[]) Utils.CopyArray(mbByteData, new byte[mbDataLen + 1]);
			mbByteData[mbDataLen] = value;
			mbDataLen += 1;
			return 0;
		}
	}
	#endregion // HWTest class copy
}
