/*
 * Sub-device layer over IsBaseDevice that adds one private string field.
 */
namespace InfraStructureComponent
{
	public class IsSubDevice : IsBaseDevice
	{
		private string msSwID;
		public IsSubDevice()
		{
		}
	}
}
