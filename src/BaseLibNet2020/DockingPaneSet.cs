using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneSet
	{
		/// <summary>
		/// The number of items.
		/// </summary>
		internal static int UncheckDisk(List<AutoPropertiesControl.Field> activeManager)
		{
			return activeManager.Count;
		}
	}
}
