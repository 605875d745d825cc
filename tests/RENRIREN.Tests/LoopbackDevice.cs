/*
 * Listens on a loopback TCP port, serves one client on a background thread and answers requests in
 * SerComm frames. Each byte goes into a SerCommFrameParser; every complete frame becomes a
 * BSRequestFrame, which is recorded under a lock and passed to Answer. A response takes the
 * request's command and frame ID, then goes out after the Raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommPackets;
using LowLevelComm;

/// <summary>
/// A device on a loopback TCP port for the tests: each request is recorded and answered with
/// what Answer returns (null: no answer); Raw bytes may be sent before each answer.
/// </summary>
class LoopbackDevice : IDisposable
{
	/// <summary>
	/// Port 0 lets the system pick a free port, which Link reads back from LocalEndpoint.
	/// </summary>
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	public readonly List<BSRequestFrame> Requests = new List<BSRequestFrame>();
	public Func<BSRequestFrame, BSResponseFrame> Answer = r => new BSResponseFrame();
	public byte[] Raw = new byte[0];

	public LoopbackDevice()
	{
		listener.Start();
		new Thread(() =>
		{
			using (var client = listener.AcceptTcpClient())
			{
				var stream = client.GetStream();
				var parser = new SerCommFrameParser();
				int b;
				while ((b = stream.ReadByte()) >= 0)
				{
					// Bytes that end no frame, or that end a bad one, are skipped until a good
					// frame is complete.
					if (!parser.ParseByte((byte)b) || parser.ParseResult != ParseStatus.ParseSuccess)
						continue;
					var request = ((SerCommFrame)parser.ParsedFrame).CreateBSRequest();
					parser.ResetParser();
					lock (Requests)
						Requests.Add(request);
					var response = Answer(request);
					if (response == null)
						continue;
					// Echoing the command and frame ID lets the caller's queue match the response
					// to its request.
					response.Response = request.Command;
					response.FrameID = request.FrameID;
					stream.Write(Raw, 0, Raw.Length);
					var wrapped = new SerCommFrame { BSFrame = response }.AsByteBuffer();
					stream.Write(wrapped, 0, wrapped.Length);
				}
			}
		}) { IsBackground = true }.Start();
	}

	public MoxaCommInterface Link()
	{
		return new MoxaCommInterface { ServerName = "127.0.0.1", ServerPort = ((IPEndPoint)listener.LocalEndpoint).Port };
	}

	public static BSResponseFrame Data(params byte[] data)
	{
		return new BSResponseFrame { DataBytes = data };
	}

	public void Dispose()
	{
		listener.Stop();
	}
}
