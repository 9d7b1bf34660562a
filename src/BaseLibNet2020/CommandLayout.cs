using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class CommandLayout
	{
		/// <summary>
		/// Puts the group box behind its sibling fields.
		/// </summary>
		internal static void UncheckDisk(GroupControl activeManager)
		{
			activeManager.SendToBack();
		}
		/// <summary>
		/// Lays the control's children out now.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Control activeManager)
		{
			activeManager.PerformLayout();
		}
	}
}
