using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class IconManager
	{
		/// <summary>
		/// The text the resources hold under the name; null when they hold none.
		/// </summary>
		internal static string UncheckDisk(ComponentResourceManager activeManager, string nameHeader)
		{
			return activeManager.GetString(nameHeader);
		}
	}
}
