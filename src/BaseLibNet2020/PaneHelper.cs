using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PaneHelper
	{
		/// <summary>
		/// The message's first parameter.
		/// </summary>
		internal static IntPtr UncheckDisk(ref Message activeManager)
		{
			return activeManager.WParam;
		}
	}
}
