using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class EditorLayout
	{
		/// <summary>
		/// Repaints the control at once.
		/// </summary>
		internal static void UncheckDisk(Control activeManager)
		{
			activeManager.Refresh();
		}
	}
}
