using System;

namespace LowLevelComm
{
	/// <summary>
	/// Thrown when a response does not come in time; callers test its message "Timeout".
	/// </summary>
	public class QueueTimeoutException : Exception
	{
		public QueueTimeoutException(string message) : base(message)
		{
		}
	}
}
