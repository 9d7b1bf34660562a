using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class StubHelper
	{
		/// <summary>
		/// Writes the text as an error to the trace listeners.
		/// </summary>
		internal static void UncheckDisk(string activeManager)
		{
			Trace.TraceError(activeManager);
		}
	}
}
