using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class StoreSettings
	{
		/// <summary>
		/// The current item.
		/// </summary>
		internal static string UncheckDisk(IEnumerator<string> activeManager)
		{
			return activeManager.Current;
		}
	}
}
