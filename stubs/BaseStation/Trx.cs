// Stand-in for the device: one transceiver behind the base-station stand-in, with its
// parameters, memory and counters, answering the TRX commands.
using System.Collections.Generic;
using System.Linq;
using CommPackets;
using InfraStructureCmdRsp;
using InfraStructureComponent;
using InfraStructureUtility;

namespace StandIn
{
	public class Trx
	{
		public readonly byte Address;
		public readonly bool FalseAck;
		readonly bool bootLoader;
		readonly Dictionary<TRX_PARAM_ID, byte[]> par = new Dictionary<TRX_PARAM_ID, byte[]>();
		readonly Memory mem = new Memory();
		readonly int noise;
		public readonly byte Level;
		uint frames, acks, bits;
		int calibrations, restarts;
		bool calibrating;

		/// <summary>model TRX40, TRX45 or TRX50: the HwID carries its model code at characters 13-16,
		/// the type byte its TrxParameters type.</summary>
		public Trx(byte address, string model, bool falseAck, bool boot)
		{
			Address = address;
			FalseAck = falseAck;
			bootLoader = boot;
			noise = 0x400 + 16 * address;
			Level = (byte)(40 + 7 * (address % 8));
			bool trx50 = model == "TRX50";
			string code = trx50 ? "5060" : model == "TRX45" ? "5041" : "5032";
			byte[] hwid = Utility.StringToByteArray("RENR" + address.ToString("D8") + code + "0100");
			par[TRX_PARAM_ID.TRXPAR_HWID_REAL] = hwid;
			par[TRX_PARAM_ID.TRXPAR_HWID] = hwid.Concat(new byte[32 - hwid.Length]).ToArray();
			// At least 17 characters: the program's report prints the first 17.
			par[TRX_PARAM_ID.TRXPAR_SWID] = Utility.StringToByteArray(model + " SW 05.04 R0001\0");
			par[TRX_PARAM_ID.TRXPAR_TYPE] = new byte[] { (byte)(trx50 ? 18 : model == "TRX45" ? 14 : 8) };
			par[TRX_PARAM_ID.TRXPAR_STATUS] = new byte[] { (byte)(boot ? 4 : 5) };
			par[TRX_PARAM_ID.TRXPAR_ADDR] = new[] { address };
			foreach (var id in new[] { TRX_PARAM_ID.TRXPAR_HWSTATUS, TRX_PARAM_ID.TRXPAR_LEDS, TRX_PARAM_ID.TRXPAR_LEDCHAIN, TRX_PARAM_ID.TRXPAR_DISPLAY, TRX_PARAM_ID.TRXPAR_C3MODE, TRX_PARAM_ID.TRXPAR_OLDDMMODE })
				par[id] = new byte[1];
			par[TRX_PARAM_ID.TRXPAR_DELAY] = new byte[] { (byte)(2 + address) };
			par[TRX_PARAM_ID.TRXPAR_TRSHMULT] = new byte[] { 40 };
			par[TRX_PARAM_ID.TRXPAR_SNRMULT] = new byte[] { 8 };
			par[TRX_PARAM_ID.TRXPAR_THRESH] = new byte[] { 0x01, 0x2C };
			par[TRX_PARAM_ID.TRXPAR_IQOFFSET] = new byte[] { 0, 12, 0xFF, 0xF8 };
			par[TRX_PARAM_ID.TRXPAR_PROT] = TrxParameters.DefaultD1Protocol.AsByteBuffer;
			par[TRX_PARAM_ID.TRXPAR_PWRMIN] = par[TRX_PARAM_ID.TRXPAR_TIME] = new byte[4];
			if (trx50)
			{
				par[TRX_PARAM_ID.TRXPAR_NOISE] = Be(noise, 4);
				par[TRX_PARAM_ID.TRXPAR_IQOFFSET50] = new byte[32];
				par[TRX_PARAM_ID.TRXPAR_SIGNAL_INFO_CH1] = par[TRX_PARAM_ID.TRXPAR_SIGNAL_INFO_CH2] = new byte[30];
			}
		}

		public Memory Memory
		{
			get { return mem; }
		}

		public bool Running
		{
			get { return par[TRX_PARAM_ID.TRXPAR_STATUS][0] == 5; }
		}

		static byte[] Be(long value, int n)
		{
			return Enumerable.Range(0, n).Select(i => (byte)(value >> 8 * (n - 1 - i))).ToArray();
		}

		/// <summary>STAT1 = ACKs, IR frames, FEL frames (u32), unanswered FEL frames, restarts (u16);
		/// STAT2 starts with the calibrations (u16); the other counters stay 0.</summary>
		byte[] Statistics(TRX_PARAM_ID id)
		{
			if (id == TRX_PARAM_ID.TRXPAR_STAT1)
				return Be(acks, 4).Concat(Be(frames, 4)).Concat(new byte[6]).Concat(Be(restarts, 2)).ToArray();
			if (id == TRX_PARAM_ID.TRXPAR_STAT2)
				return Be(calibrations, 2).Concat(new byte[10]).ToArray();
			bool three = id == TRX_PARAM_ID.TRXPAR_STAT7A || id == TRX_PARAM_ID.TRXPAR_STAT12A;
			bool two = id == TRX_PARAM_ID.TRXPAR_STAT7B || id == TRX_PARAM_ID.TRXPAR_STAT12B;
			return new byte[three ? 12 : two ? 8 : 16];
		}

		/// <summary>The statistics record in flash as the TRX50 keeps it at 0xC400: airtime (s) at
		/// 28, IR frames at 32, both low byte first.</summary>
		void StoreStatistics()
		{
			mem.Write((byte)TRX_MEM_TYPE.TRX_MEM_FWUPGRADE, 0xC400 + 28, Be(bits / 10000, 4).Reverse().Concat(Be(frames, 4).Reverse()));
		}

		public void Reset(bool toBootLoader = false)
		{
			par[TRX_PARAM_ID.TRXPAR_STATUS] = new byte[] { (byte)(toBootLoader || bootLoader ? 4 : 5) };
			par[TRX_PARAM_ID.TRXPAR_LEDS] = par[TRX_PARAM_ID.TRXPAR_DISPLAY] = new byte[1];
			calibrating = false;
			restarts++;
		}

		/// <summary>One IR frame sent: the [port|ACK, strength] pair when this transceiver hears an
		/// ACK (from a label, or a false one: one frame in 64), else nothing.</summary>
		public byte[] Frame(bool labelAcks, int frameBits)
		{
			if (!Running)
				return new byte[0];
			frames++;
			bits += (uint)frameBits;
			StoreStatistics();
			if (!labelAcks && !(FalseAck && frames % 64 == 0))
				return new byte[0];
			acks++;
			return new byte[] { (byte)(0x80 | Address & 0x1F), Level };
		}

		/// <summary>A calibration (TRXPAR_CMD 6) ends with the wake-up: the threshold follows the
		/// noise and the multiplier.</summary>
		public void WakeupStopped()
		{
			if (!calibrating)
				return;
			calibrating = false;
			calibrations++;
			par[TRX_PARAM_ID.TRXPAR_THRESH] = Be(noise * par[TRX_PARAM_ID.TRXPAR_TRSHMULT][0] / 256, 2);
		}

		static int A16(byte[] d, int i)
		{
			return d[i] << 8 | d[i + 1];
		}

		/// <summary>Beacon flash is addressed in 4-byte words.</summary>
		static int Unit(byte memType)
		{
			return memType == (byte)TRX_MEM_TYPE.BEA_MEM_FWUPGRADE ? 4 : 1;
		}

		/// <summary>d: the TRX command's data bytes, checksum removed. Returns the answer's data.</summary>
		public byte[] Command(TRX_COMMANDS cmd, byte[] d)
		{
			byte[] value;
			switch (cmd)
			{
				case TRX_COMMANDS.TRXCMD_GETPARAM:
					var id = (TRX_PARAM_ID)d[0];
					if (id >= TRX_PARAM_ID.TRXPAR_STAT1 && id <= TRX_PARAM_ID.TRXPAR_STAT12B)
						return Statistics(id);
					if (!par.TryGetValue(id, out value))
						throw new Fault(Return_Exception.RETURN_BSBADPAR);
					return value;
				case TRX_COMMANDS.TRXCMD_SETPARAM:
					value = d.Skip(1).ToArray();
					if (d[0] != (byte)TRX_PARAM_ID.TRXPAR_CMD)
						par[(TRX_PARAM_ID)d[0]] = value;
					else if (value[0] == (byte)TRXPARCMD_CMD.TRXPARCMD_CALIBRATE)
						calibrating = true;
					else if (value[0] == (byte)TRXPARCMD_CMD.TRXPARCMD_RESET)
						Reset(value.Length > 1);
					else if (value[0] == (byte)TRXPARCMD_CMD.TRXPARCMD_STATDUMP)
						StoreStatistics();
					return null;
				case TRX_COMMANDS.TRXCMD_READMEM:
					return mem.Read(d[0], (d[1] << 16 | A16(d, 2)) * Unit(d[0]), d[4]);
				case TRX_COMMANDS.TRXCMD_WRITEMEM:
					mem.Write(d[0], (d[1] << 16 | A16(d, 2)) * Unit(d[0]), d.Skip(4));
					return null;
				case TRX_COMMANDS.TRXCMD_FILLMEM:
					mem.Fill(d[0], A16(d, 1) * Unit(d[0]), (A16(d, 3) + 1) * Unit(d[0]) - 1, d[5]);
					return null;
				case TRX_COMMANDS.TRXCMD_CALCSUM:
					return Be(mem.Read(d[0], A16(d, 1), A16(d, 3) - A16(d, 1) + 1).Sum(b => b), 2);
				case TRX_COMMANDS.TRXCMD_GO:
					par[TRX_PARAM_ID.TRXPAR_STATUS] = new byte[] { 5 };
					return null;
				case TRX_COMMANDS.TRXCMD_TEST:
					if (d[0] == 37)
						par[TRX_PARAM_ID.TRXPAR_LEDS] = new[] { d[1] };
					return null;
				case TRX_COMMANDS.TRXCMD_HWID2:
					return new byte[] { 34 }.Concat(par[TRX_PARAM_ID.TRXPAR_HWID_REAL]).ToArray();
				case TRX_COMMANDS.TRXCMD_DUMPIRDATA:
					return new[] { (byte)Protocol.Response_Codes.RESPONSE_DUMPIRDATA }.Concat(Enumerable.Range(0, 16).SelectMany(i => Be(Level, 2))).ToArray();
				case TRX_COMMANDS.TRXCMD_PING:
					if (!d.Take(20).SequenceEqual(par[TRX_PARAM_ID.TRXPAR_HWID_REAL]))
						throw new Fault(Return_Exception.RETURN_NORESP);
					return null;
				case TRX_COMMANDS.TRXCMD_RAMTEST:
				case TRX_COMMANDS.TRXCMD_ACTIVATE:
				case TRX_COMMANDS.TRXCMD_ASSIGN:
					return null;
				default:
					throw new Fault(Return_Exception.RETURN_BSBADCMD);
			}
		}
	}
}
