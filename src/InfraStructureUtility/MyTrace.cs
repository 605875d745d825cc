using System.Diagnostics;

namespace InfraStructureUtility
{
	/// <summary>
	/// The trace source the communication layers write to.
	/// </summary>
	public class MyTrace
	{
		public static TraceSource Trace = new TraceSource("InfraStructure", SourceLevels.Warning);

		public static void TraceEvent(TraceEventType eventType, int id, string message)
		{
			Trace.TraceEvent(eventType, id, message);
		}
	}
}
