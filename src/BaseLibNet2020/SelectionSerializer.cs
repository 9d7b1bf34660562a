using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class SelectionSerializer
	{
		/// <summary>
		/// The main module of the process.
		/// </summary>
		internal static ProcessModule UncheckDisk(System.Diagnostics.Process activeManager)
		{
			return activeManager.MainModule;
		}
	}
}
