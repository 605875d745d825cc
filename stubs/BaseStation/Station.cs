// Stand-in for the device: the base station. It answers each request of the program's wire
// format (SerCommFrame around BSRequestFrame) once and in order, from the state it keeps: its
// parameters, memory, IR masks, wake-up, firmware image and transceivers. It sends its log lines
// as syslog datagrams to the connected program and can announce itself for IP registration.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CommPackets;
using InfraStructureCmdRsp;
using InfraStructureComponent;
using InfraStructureUtility;
using RENRIREN;

namespace StandIn
{
	/// <summary>An answer with a non-zero exception code.</summary>
	class Fault : Exception
	{
		public readonly byte Code;

		public Fault(Return_Exception code) : this((byte)code)
		{
		}

		public Fault(byte code) : base("Exception " + code)
		{
			Code = code;
		}
	}

	/// <summary>Bytes by memory type and address; what was never written reads 0xFF.</summary>
	public class Memory
	{
		readonly Dictionary<long, byte> bytes = new Dictionary<long, byte>();

		public byte[] Read(byte type, int address, int count)
		{
			return Enumerable.Range(address, count).Select(a => bytes.TryGetValue((long)type << 32 | (uint)a, out byte b) ? b : (byte)0xFF).ToArray();
		}

		public void Write(byte type, int address, IEnumerable<byte> data)
		{
			foreach (byte b in data)
				bytes[(long)type << 32 | (uint)address++] = b;
		}

		public void Fill(byte type, int from, int to, byte value)
		{
			Write(type, from, Enumerable.Repeat(value, Math.Max(0, to - from + 1)));
		}

		public void Erase(byte type)
		{
			foreach (long key in bytes.Keys.Where(k => k >> 32 == type).ToList())
				bytes.Remove(key);
		}
	}

	public class Station
	{
		public eBSTYPE Type = eBSTYPE.BSE3;
		/// <summary>Starts in boot state; a RAM-booted type (below BSE3) returns to it on reset.</summary>
		public bool Boot;
		/// <summary>UDP port of the syslog datagrams; 0 sends none.</summary>
		public int SyslogPort = 514;
		/// <summary>The program reads the build number from characters 13-16.</summary>
		public string SwId = "SW_STANDIN__0180";
		/// <summary>Labels that ACK the IR frames sent to them (IDData order).</summary>
		public readonly List<byte[]> Labels = new List<byte[]> { Hex("01234567") };
		/// <summary>By address (port - 1).</summary>
		public readonly SortedDictionary<byte, Trx> Transceivers = new SortedDictionary<byte, Trx>();
		readonly Dictionary<BS_PARAMIDENUM, byte[]> par = new Dictionary<BS_PARAMIDENUM, byte[]>();
		readonly Memory mem = new Memory();
		/// <summary>The firmware images taken whole with a good CRC, by TD_IMAGE type.</summary>
		public readonly Dictionary<byte, byte[]> Images = new Dictionary<byte, byte[]>();
		OPERSTATE_ENUM state;
		byte[] txMask = new byte[16], rxMask = new byte[16];
		bool wakeup;
		MemoryStream image;
		int imageSize, imageCrc;
		byte imageTransaction, imageType;
		bool imageOk;
		TcpListener listener;
		TcpClient client;
		UdpClient syslog;
		byte[] mac;

		public static byte[] Hex(string text)
		{
			return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(2 * i, 2), 16)).ToArray();
		}

		static byte[] Text(string text)
		{
			return Utility.StringToByteArray(text + "\0");
		}

		/// <summary>port:model[:false][:boot], port from 1.</summary>
		public void AddTrx(string spec)
		{
			string[] part = spec.Split(':');
			byte address = (byte)(int.Parse(part[0]) - 1);
			Transceivers[address] = new Trx(address, part[1].ToUpperInvariant(), part.Contains("false"), part.Contains("boot"));
		}

		public Memory Memory
		{
			get { return mem; }
		}

		public int Port
		{
			get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
		}

		public void Start(IPAddress address, int port)
		{
			listener = new TcpListener(address, port);
			listener.Start();
			syslog = new UdpClient(new IPEndPoint(address, 0));
			mac = new byte[] { 0x02, 0, 0, 0, (byte)(Port >> 8), (byte)Port };
			state = Boot ? OPERSTATE_ENUM.OPER_BOOTSTATE : OPERSTATE_ENUM.OPER_APPLSTATE;
			par[BS_PARAMIDENUM.TD_PARHWID] = Text("HW_STANDIN_" + Type);
			par[BS_PARAMIDENUM.TD_PARSWID] = Text(SwId);
			par[BS_PARAMIDENUM.TD_PARHOSTNAME] = Text("standin-" + Port);
			par[BS_PARAMIDENUM.TD_PARSERVERADDRESS] = Text("");
			// The SSID and the passphrase (empty), each NUL-terminated.
			par[BS_PARAMIDENUM.TD_PARAPSETTINGS] = Text("standin-" + Port + "\0");
			par[BS_PARAMIDENUM.TD_PARIPSETTINGS] = new byte[] { 1, 0, 60 }.Concat(address.GetAddressBytes()).Concat(new byte[] { 255, 255, 255, 0, 0, 0, 0, 0 }).ToArray();
			par[BS_PARAMIDENUM.TD_PARPPMPROT] = BaseStationParameters.DefaultD1Protocol.AsByteBuffer;
			par[BS_PARAMIDENUM.TD_PARPPMPROTBSE32] = BaseStationParameters.DefaultPP16Protocol.AsByteBuffer;
			par[BS_PARAMIDENUM.TD_PARHIGHSPEEDFEL] = new byte[1];
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Stop();
			lock (this)
				client?.Close();
		}

		void Log(string line)
		{
			if (SyslogPort == 0 || client == null)
				return;
			byte[] datagram = Encoding.ASCII.GetBytes("<14>" + line);
			syslog.Send(datagram, datagram.Length, new IPEndPoint(((IPEndPoint)client.Client.RemoteEndPoint).Address, SyslogPort));
		}

		/// <summary>One link at a time: a new one replaces the old, as on the station.</summary>
		void Accept()
		{
			while (true)
			{
				TcpClient next;
				try
				{
					next = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				next.NoDelay = true;
				lock (this)
				{
					string peer = ((IPEndPoint)next.Client.RemoteEndPoint).Address.ToString();
					if (client != null && !(client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0))
						Log("trxd: got new connection from " + peer);
					client?.Close();
					client = next;
					Log("trxd: connection from " + peer);
				}
				new Thread(() => Serve(next)) { IsBackground = true }.Start();
			}
		}

		void Serve(TcpClient link)
		{
			var parser = new SerCommFrameParser();
			try
			{
				var stream = link.GetStream();
				int b;
				while ((b = stream.ReadByte()) >= 0)
				{
					if (!parser.ParseByte((byte)b))
						parser.ResetParser();
					if (parser.ParseResult != ParseStatus.ParseSuccess)
						continue;
					var request = ((SerCommFrame)parser.ParsedFrame).CreateBSRequest();
					parser.ResetParser();
					byte[] answer;
					bool restart = false;
					lock (this)
						answer = new SerCommFrame { BSFrame = Answer(request, ref restart) }.AsByteBuffer();
					stream.Write(answer, 0, answer.Length);
					if (restart)
					{
						lock (this)
							Restart();
						break;
					}
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			lock (this)
				if (client == link)
					client = null;
			link.Close();
		}

		/// <summary>A reboot: the link drops and the state is that of a fresh start.</summary>
		void Restart()
		{
			Log("trxd: restarting");
			client?.Close();
			client = null;
			state = Boot && Type < eBSTYPE.BSE3 ? OPERSTATE_ENUM.OPER_BOOTSTATE : OPERSTATE_ENUM.OPER_APPLSTATE;
			txMask = new byte[16];
			rxMask = new byte[16];
			wakeup = false;
			image = null;
			foreach (var trx in Transceivers.Values)
				trx.Reset();
		}

		static int A16(byte[] d, int i)
		{
			return d[i] << 8 | d[i + 1];
		}

		BSResponseFrame Answer(BSRequestFrame request, ref bool restart)
		{
			byte[] d = request.AsByteBuffer().Skip(3).ToArray();
			var command = (BS_COMMANDS)request.Command;
			var response = new BSResponseFrame { Response = request.Command, FrameID = request.FrameID };
			if (command != BS_COMMANDS.TD_TRIRPL)
				Log("trxd: " + command + " " + BitConverter.ToString(d.Take(8).ToArray()));
			try
			{
				response.DataBytes = Execute(command, d, ref restart);
			}
			catch (Exception e)
			{
				response.Exception = e is Fault fault ? fault.Code : (byte)Return_Exception.RETURN_BSBADLEN;
			}
			return response;
		}

		byte[] Execute(BS_COMMANDS command, byte[] d, ref bool restart)
		{
			switch ((byte)command)
			{
				case (byte)BS_COMMANDS.TD_GETPAR:
					if (d[0] == (byte)BS_PARAMIDENUM.TD_PAROPERSTATE)
						return new[] { (byte)state };
					if (d[0] == (byte)BS_PARAMIDENUM.TD_PARBSTYPE)
						return new[] { (byte)(sbyte)Type, (byte)eBSGENERATION.IS3 };
					if (!par.TryGetValue((BS_PARAMIDENUM)d[0], out byte[] value))
						throw new Fault(Return_Exception.RETURN_BSBADPAR);
					return value;
				case (byte)BS_COMMANDS.TD_SETPAR:
					var id = (BS_PARAMIDENUM)d[0];
					if (id == BS_PARAMIDENUM.TD_PAROPERSTATE || id == BS_PARAMIDENUM.TD_PARBSTYPE)
						throw new Fault(Return_Exception.RETURN_BSBADPAR);
					if (id == BS_PARAMIDENUM.TD_PARTRXDRESET)
						restart = true;
					else if (id == BS_PARAMIDENUM.TD_PARIPSETTINGS)
						SetIpSettings(d.Skip(1).ToArray());
					else
						par[id] = d.Skip(1).ToArray();
					return null;
				case (byte)BS_COMMANDS.TD_GETTRXPAR:
					return TrxCommand(d[0], TRX_COMMANDS.TRXCMD_GETPARAM, d.Skip(1).ToArray(), ref restart);
				case (byte)BS_COMMANDS.TD_SETTRXPAR:
					return TrxCommand(d[0], TRX_COMMANDS.TRXCMD_SETPARAM, d.Skip(1).ToArray(), ref restart);
				case (byte)BS_COMMANDS.TD_TRXLOCCMD:
					return TrxCommand(d[0], (TRX_COMMANDS)d[1], d.Skip(2).Take(d.Length - 3).ToArray(), ref restart);
				case (byte)BS_COMMANDS.TD_TRXLOCCMD2:
					return TrxCommand(d[0], (TRX_COMMANDS)d[2], d.Skip(3).Take(d.Length - 4).ToArray(), ref restart);
				case (byte)BS_COMMANDS.TD_RDMEM:
					return mem.Read(d[0], A16(d, 1), d[3]);
				case (byte)BS_COMMANDS.TD_WRMEM:
					mem.Write(d[0], A16(d, 1), d.Skip(3));
					return null;
				case (byte)BS_COMMANDS.TD_FILLMEM:
					// A flash area filled from 0 to 0 is erased whole (the µTRX erase).
					if (d[0] != (byte)BS_MEMTYPE.MEM_RAM && A16(d, 1) == 0 && A16(d, 3) == 0)
						mem.Erase(d[0]);
					else
						mem.Fill(d[0], A16(d, 1), A16(d, 3), d[5]);
					return null;
				case (byte)BS_COMMANDS.TD_CALCCHK:
					int sum = mem.Read((byte)BS_MEMTYPE.MEM_RAM, A16(d, 0), A16(d, 2) - A16(d, 0) + 1).Sum(b => b);
					return new[] { (byte)(sum >> 8), (byte)sum };
				case (byte)BS_COMMANDS.TD_RAMTST:
					return null;
				case (byte)BS_COMMANDS.TD_GO:
					state = OPERSTATE_ENUM.OPER_APPLSTATE;
					return null;
				case (byte)BS_COMMANDS.TD_HWTEST:
					// Test 16 resets the transceivers (ISI-1 reset).
					if (d[0] == (byte)BS_TESTCOMMANDS.HWTEST_16)
						foreach (var trx in Transceivers.Values)
							trx.Reset();
					return new[] { d[0], (byte)0 };
				case (byte)BS_COMMANDS.TD_IRTXMASK:
					txMask = d.Concat(Enumerable.Repeat((byte)0xFF, 16 - d.Length)).ToArray();
					return null;
				case (byte)BS_COMMANDS.TD_IRRXMASK:
					rxMask = d;
					return null;
				case (byte)BS_COMMANDS.TD_TRIRPL:
					return Transmit(d);
				case (byte)BS_COMMANDS.TD_CABLELEN:
					return TrxCommand(d[0], TRX_COMMANDS.TRXCMD_GETPARAM, new[] { (byte)TRX_PARAM_ID.TRXPAR_DELAY }, ref restart);
				case 32: // TD_IMAGE [type, transaction, size (4, low byte first), CRC (2)]
					imageType = d[0];
					imageTransaction = d[1];
					imageSize = BitConverter.ToInt32(d, 2);
					imageCrc = d[6] | d[7] << 8;
					image = new MemoryStream();
					imageOk = false;
					return null;
				case 33: // TD_PACKET [counter, transaction, length (2), data]
					if (image == null || d[1] != imageTransaction)
						throw new Fault(36);
					image.Write(d, 4, d.Length - 4);
					if (image.Length >= imageSize)
					{
						byte[] bytes = image.ToArray();
						imageOk = CrcCalc.CalculateCRC(ref bytes, imageSize) == imageCrc;
						image = null;
						if (!imageOk)
							throw new Fault(34);
						Images[imageType] = bytes.Take(imageSize).ToArray();
					}
					return null;
				case 34: // TD_SWITCHENV
					if (!imageOk)
						throw new Fault(36);
					Log("trxd: switched to the new image");
					return null;
				default:
					throw new Fault(Return_Exception.RETURN_BSBADCMD);
			}
		}

		/// <summary>A TRX command to one address, or to all at 255 (answered once, with the
		/// first transceiver's data).</summary>
		byte[] TrxCommand(byte address, TRX_COMMANDS command, byte[] d, ref bool restart)
		{
			if (wakeup)
				throw new Fault(Return_Exception.RETURN_STATE_CONTINUOUS_SEND);
			var targets = Transceivers.Values.Where(t => address == 255 || t.Address == address).ToList();
			if (targets.Count == 0)
				throw new Fault(Return_Exception.RETURN_NORESP);
			// A plain reset to all transceivers restarts the station.
			if (address == 255 && command == TRX_COMMANDS.TRXCMD_SETPARAM && d.SequenceEqual(new[] { (byte)TRX_PARAM_ID.TRXPAR_CMD, (byte)TRXPARCMD_CMD.TRXPARCMD_RESET }))
				restart = true;
			return targets.Select(t => t.Command(command, d)).ToList()[0];
		}

		/// <summary>TD_TRIRPL [tag, bits (2), payload]: the tag is the protocol plus the
		/// SEND_MODE. A data frame is heard by the transceivers enabled in the TX mask; the answer
		/// holds a [port|0x80, strength] pair for each one that hears an ACK.</summary>
		byte[] Transmit(byte[] d)
		{
			var mode = (SEND_MODE)(d[0] & 3);
			if (mode == SEND_MODE.SEND_WAKEUP_START)
				wakeup = true;
			if (mode == SEND_MODE.SEND_WAKEUP_STOP)
			{
				wakeup = false;
				foreach (var trx in Transceivers.Values)
					trx.WakeupStopped();
			}
			if (mode != SEND_MODE.SEND_DATA)
				return null;
			byte[] payload = d.Skip(3).ToArray();
			// MCMI frames start with the ID reversed, the others carry it after the protocol byte.
			var id = (d[0] & ~3) == (int)PROTOCOL_SEND_MODE.MCMI ? payload.Take(4).Reverse() : payload.Skip(1).Take(4);
			bool labelAcks = Labels.Any(label => label.SequenceEqual(id));
			return Transceivers.Values.Where(t => (txMask[t.Address / 8] >> t.Address % 8 & 1) == 0)
				.SelectMany(t => t.Frame(labelAcks, 8 * payload.Length)).ToArray();
		}

		/// <summary>15 bytes: dynamic, interval (s, high byte first), IP, mask, gateway.</summary>
		void SetIpSettings(byte[] settings)
		{
			byte[] ip = settings.Skip(3).Take(4).ToArray();
			bool changed = !ip.SequenceEqual(par[BS_PARAMIDENUM.TD_PARIPSETTINGS].Skip(3).Take(4));
			par[BS_PARAMIDENUM.TD_PARIPSETTINGS] = settings;
			if (changed)
				Log("Changed IP " + BitConverter.ToString(ip).Replace('-', ' '));
		}

		/// <summary>The name of the network namespace (ip netns) this process runs in, or "".</summary>
		static string NetworkNamespace()
		{
			var info = new ProcessStartInfo("ip", "netns identify " + Process.GetCurrentProcess().Id) { RedirectStandardOutput = true, UseShellExecute = false };
			return Process.Start(info).StandardOutput.ReadToEnd().Trim();
		}

		/// <summary>Announces the station on port 67 (answers come to 68) or 2032: broadcast every
		/// broadcast interval, and to the sender of a DISCOVER; takes the settings of an OFFER or
		/// ACK for its MAC. Packets are the program's DHCPpacket.</summary>
		public void StartIpReg(int port)
		{
			if (NetworkNamespace() == "")
				throw new InvalidOperationException("IP registration broadcasts: start the stand-in inside a network namespace (ip netns exec)");
			var udp = new UdpClient { EnableBroadcast = true };
			udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			udp.Client.Bind(new IPEndPoint(IPAddress.Any, port == 67 ? 68 : port));
			udp.Client.ReceiveTimeout = 1000;
			string macText = string.Join(":", mac.Select(b => b.ToString("X2")));
			new Thread(() =>
			{
				var next = DateTime.MinValue;
				var from = new IPEndPoint(IPAddress.Any, 0);
				while (true)
				{
					if (DateTime.Now >= next)
						next = DateTime.Now.AddSeconds(Announce(udp, new IPEndPoint(IPAddress.Broadcast, port)));
					byte[] raw;
					try
					{
						raw = udp.Receive(ref from);
					}
					catch (SocketException)
					{
						continue;
					}
					if (raw.Length < 240 || raw[0] != 2)
						continue;
					// DHCPpacket parses requests only: the program's replies are read as one.
					raw[0] = 1;
					var packet = new DHCPpacket(raw);
					if (!packet.PricerKeyValid)
						continue;
					if (packet.MessageType == DHCPpacket.MESSTYPE.DISCOVER)
						Announce(udp, new IPEndPoint(from.Address, from.Port));
					else if (packet.MacAddress == macText)
						TakeIpSettings(packet, raw);
				}
			}) { IsBackground = true }.Start();
		}

		/// <summary>Returns the interval in seconds.</summary>
		int Announce(UdpClient udp, IPEndPoint to)
		{
			byte[] settings, host;
			lock (this)
			{
				settings = par[BS_PARAMIDENUM.TD_PARIPSETTINGS];
				host = par[BS_PARAMIDENUM.TD_PARHOSTNAME].TakeWhile(b => b != 0).ToArray();
			}
			bool dynamic = settings[0] != 0;
			int seconds = Math.Max(1, A16(settings, 1));
			var packet = new DHCPpacket(dynamic ? DHCPpacket.MESSTYPE.DISCOVER : DHCPpacket.MESSTYPE.INFORM)
			{
				xid = BitConverter.GetBytes(Environment.TickCount),
				ciaddr = settings.Skip(3).Take(4).ToArray(),
				yiaddr = new byte[4],
				siaddr = new byte[4],
				chaddr = mac
			};
			if (host.Length > 0)
				packet[12] = host;
			packet[1] = settings.Skip(7).Take(4).ToArray();
			packet[3] = settings.Skip(11).Take(4).ToArray();
			packet[252] = new[] { (byte)(seconds / 60), (byte)(seconds / 60 >> 8) };
			packet[253] = new[] { (byte)(dynamic ? 0 : 1) };
			packet[254] = DHCPpacket.PricerKey;
			byte[] raw = packet.Raw;
			raw[0] = 1; // a request; the constructor makes replies
			udp.Send(raw, raw.Length, to);
			return seconds;
		}

		/// <summary>The reply's interval is in minutes, high byte first; static replies carry
		/// the address (yiaddr), mask and gateway.</summary>
		void TakeIpSettings(DHCPpacket packet, byte[] raw)
		{
			lock (this)
			{
				byte[] settings = (byte[])par[BS_PARAMIDENUM.TD_PARIPSETTINGS].Clone();
				int seconds = Math.Min(ushort.MaxValue, A16(packet[252], 0) * 60);
				settings[0] = (byte)(packet.PricerStatic ? 0 : 1);
				settings[1] = (byte)(seconds >> 8);
				settings[2] = (byte)seconds;
				if (packet.PricerStatic)
				{
					Array.Copy(raw, 16, settings, 3, 4);
					Array.Copy(packet[1], 0, settings, 7, 4);
					Array.Copy(packet[3], 0, settings, 11, 4);
				}
				SetIpSettings(settings);
			}
		}
	}
}
