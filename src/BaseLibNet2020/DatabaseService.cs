using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DatabaseService
	{
		/// <summary>
		/// Adds the handler to the form's Load, raised before it is first shown.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, EventHandler nameHeader)
		{
			activeManager.Load += nameHeader;
		}
	}
}
