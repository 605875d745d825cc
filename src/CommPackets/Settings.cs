namespace CommPackets
{
	/// <summary>
	/// The settings of this layer; it has none yet.
	/// </summary>
	internal sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}
	}
}
