using System.IO;

namespace BaseLibNet2020
{
	internal sealed class IconResolver
	{
		/// <summary>
		/// The file name with its extension, without its folder; null gives null.
		/// </summary>
		internal static string UncheckDisk(string activeManager)
		{
			return Path.GetFileName(activeManager);
		}
	}
}
