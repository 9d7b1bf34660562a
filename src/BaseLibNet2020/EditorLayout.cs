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
	}
}
