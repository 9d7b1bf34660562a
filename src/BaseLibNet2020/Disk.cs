using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class Disk
	{
		/// <summary>
		/// The control's text colour.
		/// </summary>
		internal static Color UncheckDisk(Control activeManager)
		{
			return activeManager.ForeColor;
		}
	}
}
