/*
 * Class with no members; the TRX command response event delegate takes it as its argument.
 */
namespace InfraStructureCmdRsp
{
	public class BSResponse
	{
		public BSResponse()
		{
		}
	}
}
