using System;
using System.IO;
using System.Threading;
using CommPackets;

namespace LowLevelComm
{
	/// <summary>
	/// A byte link to a base station. Received bytes are raised through BytesReceived from the
	/// link's own thread; requests travel wrapped in SerCommFrames.
	/// </summary>
	public abstract class CommInterface
	{
		public delegate void BytesReceivedEventHandler(ref byte[] dataBytes);
		public event BytesReceivedEventHandler BytesReceived;

		/// <summary>
		/// Raises BytesReceived from a background thread for what stream delivers, until the
		/// stream ends or fails; then calls linkEnded.
		/// </summary>
		protected void StartReading(Stream stream, Action linkEnded)
		{
			var thread = new Thread(() =>
			{
				var buffer = new byte[4096];
				try
				{
					int count;
					while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
						var dataBytes = new byte[count];
						Array.Copy(buffer, dataBytes, count);
						BytesReceived?.Invoke(ref dataBytes);
					}
				}
				catch (Exception)
				{
					// The link was closed or dropped.
				}
				linkEnded();
			});
			thread.IsBackground = true;
			thread.Name = GetType().Name + " RxThread";
			thread.Start();
		}

		public abstract void Open();
		public abstract void Close();
		public abstract void Transmit(ref byte[] ByteData, int Length);
		public abstract void Flush();
		public abstract bool IsOpen { get; }

		/// <summary>
		/// Bytes are delivered through BytesReceived, so there is nothing to read here.
		/// </summary>
		public virtual int Receive(ref byte[] ByteData, int Length)
		{
			return 0;
		}

		public virtual int BytesToWrite
		{
			get { return 0; }
		}

		public virtual CommFrame WrapFrame(BSRequestFrame frame)
		{
			var serFrame = new SerCommFrame();
			serFrame.BSFrame = frame;
			return serFrame;
		}

		public virtual BSResponseFrame UnwrapFrame(CommFrame frame)
		{
			return ((SerCommFrame)frame).CreateBSResponse();
		}
	}
}
