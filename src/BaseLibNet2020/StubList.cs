using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class StubList
	{
		/// <summary>
		/// Advances to the next item; false past the end.
		/// </summary>
		internal static bool UncheckDisk(ref List<AutoPropertiesControl.ViewProvider>.Enumerator activeManager)
		{
			return activeManager.MoveNext();
		}
	}
}
