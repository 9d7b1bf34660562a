using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ControlCollection
	{
		/// <summary>
		/// Removes the item; false when the list does not hold it.
		/// </summary>
		internal static bool UncheckDisk(List<AutoPropertiesControl.ViewProvider> activeManager, AutoPropertiesControl.ViewProvider nameHeader)
		{
			return activeManager.Remove(nameHeader);
		}
	}
}
