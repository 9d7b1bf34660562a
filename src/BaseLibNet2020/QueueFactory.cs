using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class QueueFactory
	{
		/// <summary>
		/// The control's place in the tab order.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.TabIndex = nameHeader;
		}
	}
}
