using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class DialogSite
	{
		/// <summary>
		/// The number of items.
		/// </summary>
		internal static int UncheckDisk(List<object> activeManager)
		{
			return activeManager.Count;
		}
	}
}
