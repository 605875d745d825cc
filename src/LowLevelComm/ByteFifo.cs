using System.Collections.Generic;
using System.Threading;

namespace LowLevelComm
{
	/// <summary>
	/// A thread-safe byte queue: one thread writes, another waits for data and reads.
	/// </summary>
	public class ByteFifo
	{
		private readonly Queue<byte> moBytes = new Queue<byte>();
		private readonly AutoResetEvent moDataArrived = new AutoResetEvent(false);

		public void WriteBuf(byte[] data)
		{
			lock (moBytes)
			{
				foreach (byte b in data)
					moBytes.Enqueue(b);
			}
			moDataArrived.Set();
		}

		public bool WaitForData(int timeoutMs)
		{
			return NofBytes > 0 || moDataArrived.WaitOne(timeoutMs) && NofBytes > 0;
		}

		public int NofBytes
		{
			get
			{
				lock (moBytes)
					return moBytes.Count;
			}
		}

		public byte Read()
		{
			lock (moBytes)
				return moBytes.Dequeue();
		}
	}
}
