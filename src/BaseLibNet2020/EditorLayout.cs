using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class EditorLayout
	{
		/// <summary>
		/// Repaints the editor.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager)
		{
			activeManager.Refresh();
		}
		/// <summary>
		/// Repaints the control at once.
		/// </summary>
		internal static void UncheckDisk(Control activeManager)
		{
			activeManager.Refresh();
		}
	}
}
