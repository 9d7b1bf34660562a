using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class OptionsSettings
	{
		/// <summary>
		/// The control's text colour.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, Color nameHeader)
		{
			activeManager.ForeColor = nameHeader;
		}
	}
}
