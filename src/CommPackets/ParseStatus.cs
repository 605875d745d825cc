/*
 * The states a frame parser reports: still collecting bytes, rejected, or complete.
 */
namespace CommPackets
{
	public enum ParseStatus
	{
		ParseInProgress,
		ParseFail,
		ParseSuccess
	}
}
