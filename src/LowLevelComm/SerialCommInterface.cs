/*
 * Wraps one SerialPort as a CommInterface. The settings properties pass straight through to the
 * port, and Open starts the shared background reader on the port's stream. IsOpen and BytesToWrite
 * report the port's own state.
 */
using System.IO.Ports;

namespace LowLevelComm
{
	/// <summary>
	/// A serial link to a base station.
	/// </summary>
	public class SerialCommInterface : CommInterface
	{
		private readonly SerialPort moPort = new SerialPort();

		public string PortName
		{
			get { return moPort.PortName; }
			set { moPort.PortName = value; }
		}

		public int BaudRate
		{
			get { return moPort.BaudRate; }
			set { moPort.BaudRate = value; }
		}

		public int DataBits
		{
			get { return moPort.DataBits; }
			set { moPort.DataBits = value; }
		}

		public StopBits StopBits
		{
			get { return moPort.StopBits; }
			set { moPort.StopBits = value; }
		}

		public Parity Parity
		{
			get { return moPort.Parity; }
			set { moPort.Parity = value; }
		}

		public override void Open()
		{
			moPort.Open();
			// The reader gets an empty end action, because IsOpen reads the port itself rather
			// than a flag.
			StartReading(moPort.BaseStream, () => { });
		}

		public override void Close()
		{
			moPort.Close();
		}

		public override void Transmit(ref byte[] ByteData, int Length)
		{
			moPort.Write(ByteData, 0, Length);
		}

		public override void Flush()
		{
			// This discards pending input and output instead of sending them, so bytes not yet
			// written are lost.
			moPort.DiscardInBuffer();
			moPort.DiscardOutBuffer();
		}

		public override bool IsOpen
		{
			get { return moPort.IsOpen; }
		}

		public override int BytesToWrite
		{
			get { return moPort.BytesToWrite; }
		}
	}
}
