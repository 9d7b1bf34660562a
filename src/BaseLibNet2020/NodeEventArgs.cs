using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class NodeEventArgs
	{
		/// <summary>
		/// Shows or hides the row.
		/// </summary>
		internal static void UncheckDisk(BaseRow activeManager, bool nameHeader)
		{
			activeManager.Visible = nameHeader;
		}
	}
}
