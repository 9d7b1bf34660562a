using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class SymbolEventArgs
	{
		/// <summary>
		/// Names of the assembly's embedded resources, empty when it has none; a null assembly throws.
		/// </summary>
		internal static string[] UncheckDisk(Assembly activeManager)
		{
			return activeManager.GetManifestResourceNames();
		}
	}
}
