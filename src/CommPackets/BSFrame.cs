namespace CommPackets
{
	/// <summary>
	/// Base for the frames carried inside a SerCommFrame, whose AsByteBuffer output becomes its
	/// data section.
	/// </summary>
	public abstract class BSFrame : CommFrame
	{
		protected BSFrame()
		{
		}
	}
}
