/*
 * Builds TRX commands from plain arguments and sends them through a BSCommands instance. Each
 * SendCommand overload first sets the target address, 255 in broadcast mode or the stored TRX
 * address otherwise, then passes the command to the matching BSCommands call and returns its
 * response frame. Every helper method returns true unless an exception is thrown. Among those that
 * send a command, only GetParam, ReadMem, HwID2 and DumpIrData use the response.
 */
using InfraStructureCmdRsp;
using Protocol;
using CommPackets;
using System;

namespace InfraStructureCmdRsp
{
	public class TRXCommands
	{
		BSCommands moBSCommands;
		bool mblnBroadcast;
		/// <summary>
		/// Held as Int32 so that -1 can mean no fixed address; in that case the command's own
		/// Address is left unchanged.
		/// </summary>
		Int32 miTRXAddress;


		public BSCommands BSCommands {
			get { return moBSCommands; }
			set { moBSCommands = value; }
		}

		public bool Broadcast {
			get { return mblnBroadcast; }
			set { mblnBroadcast = value; }
		}

		public byte TRXAddress {
			// While the stored value is -1, the byte cast makes this return 255.
			get { return (byte)miTRXAddress; }
			set { miTRXAddress = value; }
		}

		/// <summary>
		/// By default commands are not broadcast and keep their own Address.
		/// </summary>
		public TRXCommands(BSCommands bsCmd,bool broadcastDefault = false, int trxAddress = -1)
		{
			mblnBroadcast = broadcastDefault;
			moBSCommands = bsCmd;
			miTRXAddress = trxAddress;
		}

		public CommPackets.BSResponseFrame SendCommand(TRXGetParam trxParam)
		{
			// Broadcast takes precedence: with a stored address also set, the command still goes
			// to address 255.
			if ((mblnBroadcast)) {
				trxParam.Address = 255;
			} else if ((miTRXAddress != -1)) {
				trxParam.Address = (byte)miTRXAddress;
			}
			return moBSCommands.TrxGetPar(trxParam);
		}

		public CommPackets.BSResponseFrame SendCommand(TRXSetParam trxParam)
		{
			if ((mblnBroadcast)) {
				trxParam.Address = 255;
			} else if ((miTRXAddress != -1)) {
				trxParam.Address = (byte)miTRXAddress;
			}
			return moBSCommands.TrxSetPar(trxParam);
		}

		public CommPackets.BSResponseFrame SendCommand(TRXCommand trxCmd)
		{
			if ((mblnBroadcast)) {
				trxCmd.Address = 255;
			} else if ((miTRXAddress != -1)) {
				trxCmd.Address = (byte)miTRXAddress;
			}
			return moBSCommands.LocalTrxCmd(trxCmd);
		}
		/// <summary>
		/// Uses the same addressing as the single-argument overload, but is sent through
		/// LocalTrxCmd2 with the port number.
		/// </summary>
		public CommPackets.BSResponseFrame SendCommand(TRXCommand trxCmd, int port)
		{
			if ((mblnBroadcast)) {
				trxCmd.Address = 255;
			} else if ((miTRXAddress != -1)) {
				trxCmd.Address = (byte)miTRXAddress;
			}
			return moBSCommands.LocalTrxCmd2(trxCmd, port);
		}

		public bool SetParam(TRX_PARAM_ID paramID, byte[] paramData)
		{
			TRXSetParam oParam = new TRXSetParam();
			// Only the broadcast flag is copied here; SendCommand fills in the address.
			oParam.Broadcast = mblnBroadcast;
			oParam.ParameterID = paramID;
			oParam.ParameterData = paramData;

			SendCommand(oParam);

			return true;
		}

		public bool GetParam(TRX_PARAM_ID paramID, ref byte[] byteData)
		{
			TRXGetParam oParam = new TRXGetParam();
			oParam.ParamID = paramID;

			CommPackets.BSResponseFrame fRsp = SendCommand(oParam);

			// byteData is replaced with the response's DataBytes rather than filled in.
			byteData = fRsp.DataBytes;

			return true;
		}

		public bool TxMask()
		{
			return true;
		}

		public bool WriteMem(TRX_MEM_TYPE MemType, long StartAddress, byte[] ByteData)
		{
			TRXWriteMem oCmd = new TRXWriteMem();
			oCmd.Broadcast = mblnBroadcast;
			oCmd.MemType = MemType;
			oCmd.StartAddress = (int)StartAddress;
			oCmd.ByteData = ByteData;

			SendCommand(oCmd);

			return true;
		}

		public bool ReadMem(TRX_MEM_TYPE memType, long startAddress, long nofBytesToRead, ref byte[] byteData)
		{
			TRXReadMem oCmd = new TRXReadMem();
			oCmd.MemType = memType;
			oCmd.StartAddress = (int)startAddress;
			// The count is cast to a byte, so only 0 to 255 can be requested.
			oCmd.NofBytesToRead = (byte)nofBytesToRead;

			CommPackets.BSResponseFrame oFrame = SendCommand(oCmd);

			// byteData must already be at least oFrame.Length long, because the response is copied
			// into it rather than assigned.
			for (int i = 0; i <= oFrame.Length - 1; i++) {
				byteData[i] = oFrame.DataBytes[i];
			}
			return true;
		}

		public bool FillMem(int startAddress, int endAddress, byte pattern)
		{
			// This overload leaves MemType at its default value.
			TRXFillMem oCmd = new TRXFillMem();

			oCmd.StartAddress = startAddress;
			oCmd.EndAddress = endAddress;
			oCmd.FillData = pattern;

			SendCommand(oCmd);

			return true;
		}

		public bool FillMem(TRX_MEM_TYPE memType, int startAddress, int endAddress, byte pattern)
		{
			TRXFillMem oCmd = new TRXFillMem();

			oCmd.MemType = memType;
			oCmd.StartAddress = startAddress;
			oCmd.EndAddress = endAddress;
			oCmd.FillData = pattern;

			SendCommand(oCmd);

			return true;
		}

		public bool CalcSum(int startAddress, int endAddress)
		{
			TRXCalcSum oCmd = new TRXCalcSum();

			oCmd.StartAddress = startAddress;
			oCmd.EndAddress = endAddress;

			SendCommand(oCmd);

			return true;
		}

		public bool Go(int executionAddress)
		{
			TRXGo oCmd = new TRXGo();
			oCmd.ExecutionAddress = executionAddress;

			SendCommand(oCmd);

			return true;
		}

		public bool RamTest(int startAddress, int endAddress)
		{
			TRXRamTest oCmd = new TRXRamTest();

			oCmd.StartAddress = startAddress;
			oCmd.EndAddress = endAddress;

			SendCommand(oCmd);

			return true;
		}

		public bool LoopBack()
		{
			return true;
		}

		public bool RxMask()
		{
			return true;
		}

		public bool Assign(string hwID, int cableIndex, int portNumber)
		{
			TRXAssign oCmd = new TRXAssign();

			// The HwID setter pads or cuts the string to 32 characters.
			oCmd.HwID = hwID;
			oCmd.CableIndex = (byte)cableIndex;
			oCmd.PortNumber = (byte)portNumber;

			SendCommand(oCmd);

			return true;
		}

		public bool Activate(int portNumber)
		{
			TRXActivate oCmd = new TRXActivate();

			oCmd.PortNumber = (byte)portNumber;

			SendCommand(oCmd);

			return true;
		}

		public bool Ping(string hwID)
		{
			TRXPing oCmd = new TRXPing();
			oCmd.HwID = hwID;

			SendCommand(oCmd);

			return true;
		}

		public bool HwID2(ref byte[] hwidReturn)
		{
			TRXHwId2 oCmd = new TRXHwId2();

			CommPackets.BSResponseFrame oFrame = SendCommand(oCmd);

			// 34 HWID2 BLOCK1 BLOCK2 BLOCK3 BLOCK4 BLOCK5
			if ((oFrame.DataBytes != null)) {
				for (int i = 0; i <= oFrame.Length - 1; i++) {
					hwidReturn[i] = oFrame.DataBytes[i];
				}
			}
			return true;
		}

		public bool DumpIrData(int blockNumber, ref int[] dumpData)
		{
			TRXDumpIrData oCmd = new TRXDumpIrData();
			CommPackets.BSResponseFrame oFrame = new CommPackets.BSResponseFrame();
			int[] nData = new int[16];
			int nDataIndex = 0;

			oCmd.BlockNumber = (byte)blockNumber;

			oFrame = SendCommand(oCmd);

			// The first response byte must be the DUMPIRDATA response code, or an
			// ApplicationException is thrown.
			if (oFrame[0] != (int)Response_Codes.RESPONSE_DUMPIRDATA) {
				throw new ApplicationException("Unexpected response");
			}

			for (int i = 0; i <= 15; i++) {
				// Bytes after the code are read as 16 big-endian pairs: i = 0 reads bytes 1 and 2,
				// so 0x01, 0x02 gives 258, and i = 15 reads bytes 31 and 32.
				nDataIndex = (2 * i) + 1;
				nData[i] = oFrame[nDataIndex] << 8;
				nData[i] += oFrame[nDataIndex + 1];
			}

			// dumpData is replaced with a new 16-element array.
			dumpData = nData;

			return true;
		}
	}
}
