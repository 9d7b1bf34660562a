using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BitmapSettings
	{
		/// <summary>
		/// Whether Tab stops at the control.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, bool nameHeader)
		{
			activeManager.TabStop = nameHeader;
		}
	}
}
