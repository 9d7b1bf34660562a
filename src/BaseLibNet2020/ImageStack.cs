using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ImageStack
	{
		/// <summary>
		/// An enumerator over the list; the list must not change while it runs.
		/// </summary>
		internal static List<AutoPropertiesControl.ViewProvider>.Enumerator UncheckDisk(List<AutoPropertiesControl.ViewProvider> activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
