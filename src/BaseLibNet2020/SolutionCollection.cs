using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class SolutionCollection
	{
		/// <summary>
		/// Replaces the list of edited objects.
		/// </summary>
		internal static void UncheckDisk(AutoPropertiesControl activeManager, List<object> nameHeader)
		{
			activeManager.selectedObjects = nameHeader;
		}
	}
}
