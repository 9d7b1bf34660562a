using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ActivatorTable
	{
		/// <summary>
		/// The current item.
		/// </summary>
		internal static AutoPropertiesControl.Field UncheckDisk(IEnumerator<AutoPropertiesControl.Field> activeManager)
		{
			return activeManager.Current;
		}
	}
}
