using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class PaneFactory
	{
		/// <summary>
		/// Appends the value.
		/// </summary>
		internal static void UncheckDisk(List<int> activeManager, int nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
