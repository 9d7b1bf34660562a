using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class ActionDictionary
	{
		/// <summary>
		/// The version information of the file; a missing file throws.
		/// </summary>
		internal static FileVersionInfo UncheckDisk(string activeManager)
		{
			return FileVersionInfo.GetVersionInfo(activeManager);
		}
	}
}
