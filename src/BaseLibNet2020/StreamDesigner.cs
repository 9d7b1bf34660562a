using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StreamDesigner
	{
		/// <summary>
		/// The button that Escape presses; null for none.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, IButtonControl nameHeader)
		{
			activeManager.CancelButton = nameHeader;
		}
	}
}
