using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class ServerManager
	{
		/// <summary>
		/// Starts the process; null when none was started, a file that cannot be started throws.
		/// </summary>
		internal static System.Diagnostics.Process UncheckDisk(ProcessStartInfo activeManager)
		{
			return System.Diagnostics.Process.Start(activeManager);
		}
	}
}
