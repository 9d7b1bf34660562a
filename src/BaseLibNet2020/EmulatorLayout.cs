using System.IO;

namespace BaseLibNet2020
{
	internal sealed class EmulatorLayout
	{
		/// <summary>
		/// The file name without its folder and extension; null gives null.
		/// </summary>
		internal static string UncheckDisk(string activeManager)
		{
			return Path.GetFileNameWithoutExtension(activeManager);
		}
	}
}
