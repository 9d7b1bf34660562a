using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class MenuItemToken
	{
		/// <summary>
		/// Empties the list.
		/// </summary>
		internal static void UncheckDisk(List<PaneStream> activeManager)
		{
			activeManager.Clear();
		}
	}
}
