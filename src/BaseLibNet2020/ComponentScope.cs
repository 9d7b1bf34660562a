using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class ComponentScope
	{
		/// <summary>
		/// The file path of the module.
		/// </summary>
		internal static string UncheckDisk(ProcessModule activeManager)
		{
			return activeManager.FileName;
		}
	}
}
