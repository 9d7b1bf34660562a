using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ControlEventArgs
	{
		/// <summary>
		/// Reverses the order of the list in place.
		/// </summary>
		internal static void UncheckDisk(List<SimpleButton> activeManager)
		{
			activeManager.Reverse();
		}
	}
}
