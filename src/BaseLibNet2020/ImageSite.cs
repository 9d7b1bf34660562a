using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ImageSite
	{
		/// <summary>
		/// Handle for FormWindowState, used in place of a typeof expression.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(FormWindowState).TypeHandle;
		}
	}
}
