using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class GroupService
	{
		/// <summary>
		/// The current item.
		/// </summary>
		internal static AutoPropertiesControl.Field UncheckDisk(ref List<AutoPropertiesControl.Field>.Enumerator activeManager)
		{
			return activeManager.Current;
		}
	}
}
