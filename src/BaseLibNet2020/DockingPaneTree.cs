using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneTree
	{
		/// <summary>
		/// Adds the handler to the control's Resize.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, EventHandler nameHeader)
		{
			activeManager.Resize += nameHeader;
		}
	}
}
