namespace InfraStructureCmdRsp
{
	/// <summary>
	/// Base for commands sent to the base station. Derived types build their frame in
	/// AsBSRequestFrame.
	/// </summary>
	public abstract class BSCommand
	{
		public abstract CommPackets.BS_COMMANDS Command { get; }
		public abstract CommPackets.BSRequestFrame AsBSRequestFrame { get; }

		protected BSCommand()
		{
		}
	}
}
