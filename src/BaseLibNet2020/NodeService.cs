using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BaseLibNet2020
{
	internal sealed class NodeService
	{
		/// <summary>
		/// Adds the expression; the same instance is kept once.
		/// </summary>
		internal static void UncheckDisk(HashSet<Regex> activeManager, Regex nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
