namespace CommPackets
{
	/// <summary>
	/// Values of BSResponseFrame.Exception.
	/// </summary>
	public static class Exceptions
	{
		public const byte None = 0;
	}
}
