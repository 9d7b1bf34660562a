using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ConfigSite
	{
		/// <summary>
		/// Subscribes to the loss of focus.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, EventHandler nameHeader)
		{
			activeManager.LostFocus += nameHeader;
		}
	}
}
