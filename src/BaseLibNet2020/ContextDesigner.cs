using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class ContextDesigner
	{
		/// <summary>
		/// The path the version information was read from.
		/// </summary>
		internal static string UncheckDisk(FileVersionInfo activeManager)
		{
			return activeManager.FileName;
		}
	}
}
