using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ConditionSet
	{
		/// <summary>
		/// Adds the handler to the control's Layout.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, LayoutEventHandler nameHeader)
		{
			activeManager.Layout += nameHeader;
		}
	}
}
