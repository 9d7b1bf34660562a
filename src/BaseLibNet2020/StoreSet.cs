using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BaseLibNet2020
{
	internal sealed class StoreSet
	{
		/// <summary>
		/// Empties the set.
		/// </summary>
		internal static void UncheckDisk(HashSet<Regex> activeManager)
		{
			activeManager.Clear();
		}
	}
}
