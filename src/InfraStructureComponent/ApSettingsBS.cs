namespace InfraStructureComponent
{
	/// <summary>
	/// The µTRX access-point settings: the network name and its passphrase.
	/// </summary>
	public class ApSettingsBS
	{
		public string Ssid = "";
		public string Passphrase = "";
	}
}
