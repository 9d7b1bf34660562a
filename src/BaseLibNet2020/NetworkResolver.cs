using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class NetworkResolver
	{
		/// <summary>
		/// Adds the link at the end of the list.
		/// </summary>
		internal static void UncheckDisk(List<PaneStream> activeManager, PaneStream nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
