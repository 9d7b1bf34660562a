using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class FunctionStack
	{
		/// <summary>
		/// The command line arguments of the process to start.
		/// </summary>
		internal static void UncheckDisk(ProcessStartInfo activeManager, string nameHeader)
		{
			activeManager.Arguments = nameHeader;
		}
	}
}
