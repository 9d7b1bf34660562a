using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PageProvider
	{
		/// <summary>
		/// Adds the handler to the control's TextChanged.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, EventHandler nameHeader)
		{
			activeManager.TextChanged += nameHeader;
		}
	}
}
