namespace InfraStructureCmdRsp {
    // Base Station Parameters
	internal class clsBSParameters
	{
	}
}
