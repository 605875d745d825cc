using System;
using System.Net.Sockets;
using System.Text;

namespace LowLevelComm
{
	/// <summary>
	/// A TCP link to a base station, or to a serial device server (MOXA) in front of one.
	/// </summary>
	public class MoxaCommInterface : CommInterface
	{
		/// <summary>The device server's command port lies this far above its data port.</summary>
		private const int COMMAND_PORT_OFFSET = 16;

		private TcpClient moClient;
		private NetworkStream moStream;
		private volatile bool mblnOpen;

		public string ServerName { get; set; }
		public int ServerPort { get; set; }

		/// <summary>
		/// Asks the device server's command port to switch its serial line to baudrate. Throws
		/// when the command port cannot be reached or does not take the command in timeoutMs.
		/// </summary>
		public void SetBaudrate(int baudrate, int timeoutMs)
		{
			using (var client = new TcpClient())
			{
				if (!client.ConnectAsync(ServerName, ServerPort + COMMAND_PORT_OFFSET).Wait(timeoutMs))
					throw new TimeoutException("No answer from the command port");
				client.SendTimeout = timeoutMs;
				byte[] command = Encoding.ASCII.GetBytes("BAUD " + baudrate + "\r\n");
				client.GetStream().Write(command, 0, command.Length);
			}
		}

		public override void Open()
		{
			moClient = new TcpClient();
			moClient.NoDelay = true;
			moClient.Connect(ServerName, ServerPort);
			moStream = moClient.GetStream();
			mblnOpen = true;
			TcpClient client = moClient;
			StartReading(moStream, () => mblnOpen = mblnOpen && moClient != client);
		}

		public override void Close()
		{
			mblnOpen = false;
			moClient?.Close();
		}

		public override void Transmit(ref byte[] ByteData, int Length)
		{
			try
			{
				moStream.Write(ByteData, 0, Length);
			}
			catch (Exception)
			{
				mblnOpen = false;
				throw;
			}
		}

		public override void Flush()
		{
			moStream?.Flush();
		}

		public override bool IsOpen
		{
			get { return mblnOpen; }
		}
	}
}
