using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class MenuInfo
	{
		/// <summary>
		/// The row the row is a child of; null for a top-level row.
		/// </summary>
		internal static BaseRow UncheckDisk(BaseRow activeManager)
		{
			return activeManager.ParentRow;
		}
	}
}
