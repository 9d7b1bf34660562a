using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ProcessHelper
	{
		/// <summary>
		/// An enumerator over the list; the list must not change while it runs.
		/// </summary>
		internal static List<AutoPropertiesControl.Field>.Enumerator UncheckDisk(List<AutoPropertiesControl.Field> activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
