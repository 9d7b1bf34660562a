using System;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ActivityConverter
	{
		/// <summary>
		/// A graphics drawing on the window of the handle; the caller disposes it.
		/// </summary>
		internal static Graphics UncheckDisk(IntPtr activeManager)
		{
			return Graphics.FromHwnd(activeManager);
		}
	}
}
