using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ContextSerializer
	{
		/// <summary>
		/// The current item.
		/// </summary>
		internal static AutoPropertiesControl.ViewProvider UncheckDisk(ref List<AutoPropertiesControl.ViewProvider>.Enumerator activeManager)
		{
			return activeManager.Current;
		}
	}
}
