using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class ActionQueue
	{
		/// <summary>
		/// The current link.
		/// </summary>
		internal static PaneStream UncheckDisk(ref List<PaneStream>.Enumerator activeManager)
		{
			return activeManager.Current;
		}
	}
}
