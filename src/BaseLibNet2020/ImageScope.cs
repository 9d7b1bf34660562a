using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ImageScope
	{
		/// <summary>
		/// Sets the form's window state.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, FormWindowState nameHeader)
		{
			activeManager.WindowState = nameHeader;
		}
	}
}
