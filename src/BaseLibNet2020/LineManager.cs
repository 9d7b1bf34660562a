using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class LineManager
	{
		/// <summary>
		/// Loads an assembly by its partial name; null when no such assembly is found.
		/// </summary>
		internal static Assembly UncheckDisk(string activeManager)
		{
			return Assembly.LoadWithPartialName(activeManager);
		}
	}
}
