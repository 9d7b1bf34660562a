using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class MemoryConverter
	{
		/// <summary>
		/// Empties the list.
		/// </summary>
		internal static void UncheckDisk(List<AutoFieldsControl.Activity> activeManager)
		{
			activeManager.Clear();
		}
	}
}
