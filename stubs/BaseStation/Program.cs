// Stand-in for the device: starts a base station with transceivers on a TCP port, so that
// RENRIREN can run without the real infrastructure.
//
//   mono BaseStation.exe [--listen 127.0.0.1] [--port 950] [--type BSE3] [--boot]
//        [--trx 1:TRX40,2:TRX45,3:TRX50:false] [--labels 01234567] [--syslog 514] [--ipreg 2032]
//
// --trx: port:model[:false][:boot], ports numbered from 1 as the program shows them (port 1 is
// the address 0 that the scan probes first); "false" makes the transceiver answer false ACKs,
// "boot" keeps it in its boot loader until a TRX go. --labels: IDs (hex, as the program's
// GenericDisplayPacket.IDData) of the labels that ACK frames. --syslog 0: no syslog.
// --ipreg 67|2032: announce for IP registration (broadcasts: only inside a network namespace).
using System;
using System.Linq;
using System.Net;
using System.Threading;
using InfraStructureComponent;

namespace StandIn
{
	static class Program
	{
		static void Main(string[] args)
		{
			var station = new Station();
			var listen = IPAddress.Loopback;
			int port = 950, ipreg = 0;
			string trx = "1:TRX40,2:TRX45,3:TRX50";
			for (int i = 0; i < args.Length; i++)
			{
				string option = args[i];
				if (option == "--boot")
				{
					station.Boot = true;
					continue;
				}
				string value = args[++i];
				switch (option)
				{
					case "--listen": listen = IPAddress.Parse(value); break;
					case "--port": port = int.Parse(value); break;
					case "--type": station.Type = (eBSTYPE)Enum.Parse(typeof(eBSTYPE), value, true); break;
					case "--trx": trx = value; break;
					case "--labels": station.Labels.Clear(); station.Labels.AddRange(value.Split(',').Select(Station.Hex)); break;
					case "--syslog": station.SyslogPort = int.Parse(value); break;
					case "--ipreg": ipreg = int.Parse(value); break;
					default: throw new ArgumentException("Unknown option " + option);
				}
			}
			foreach (string spec in trx.Split(','))
				station.AddTrx(spec);
			station.Start(listen, port);
			if (ipreg != 0)
				station.StartIpReg(ipreg);
			Console.WriteLine("Base station stand-in ({0}) on {1}:{2}, transceivers {3}", station.Type, listen, station.Port, trx);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
