using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class SymbolSerializer
	{
		/// <summary>
		/// Starts the process (through the shell by default); null when no new process starts, and a target that cannot be opened throws.
		/// </summary>
		internal static System.Diagnostics.Process UncheckDisk(ProcessStartInfo activeManager)
		{
			return System.Diagnostics.Process.Start(activeManager);
		}
	}
}
