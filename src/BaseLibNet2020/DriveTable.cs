using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DriveTable
	{
		/// <summary>
		/// The control's background colour; Color.Empty takes the parent's.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, Color nameHeader)
		{
			activeManager.BackColor = nameHeader;
		}
	}
}
