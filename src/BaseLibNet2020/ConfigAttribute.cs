using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ConfigAttribute
	{
		/// <summary>
		/// Shows or hides the control.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, bool nameHeader)
		{
			activeManager.Visible = nameHeader;
		}
	}
}
