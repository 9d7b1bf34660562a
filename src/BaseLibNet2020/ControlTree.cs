using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ControlTree
	{
		/// <summary>
		/// Adds the handler to the control's Click.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, EventHandler nameHeader)
		{
			activeManager.Click += nameHeader;
		}
	}
}
