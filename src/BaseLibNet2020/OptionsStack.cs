using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class OptionsStack
	{
		/// <summary>
		/// Adds the button at the end of the list.
		/// </summary>
		internal static void UncheckDisk(List<SimpleButton> activeManager, SimpleButton nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
