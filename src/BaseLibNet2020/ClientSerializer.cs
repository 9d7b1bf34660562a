using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ClientSerializer
	{
		/// <summary>
		/// The list of edited objects.
		/// </summary>
		internal static List<object> UncheckDisk(AutoPropertiesControl activeManager)
		{
			return activeManager.selectedObjects;
		}
	}
}
