using System.Net;

namespace InfraStructureComponent
{
	/// <summary>
	/// The base station's IP settings: dynamic (DHCP-like registration) or static addresses,
	/// and the registration broadcast interval in seconds.
	/// </summary>
	public class IpSettingsBS
	{
		public bool Dynamic;
		public ushort BroadcastInterval;
		public IPAddress IpAddress = IPAddress.Any;
		public IPAddress Mask = IPAddress.Any;
		public IPAddress Gateway = IPAddress.Any;
	}
}
