using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ActionEventArgs
	{
		/// <summary>
		/// The tooltip text; null shows none.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager, string nameHeader)
		{
			activeManager.ToolTip = nameHeader;
		}
	}
}
