using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class SelectionList
	{
		/// <summary>
		/// The row's settings.
		/// </summary>
		internal static RowProperties UncheckDisk(BaseRow activeManager)
		{
			return activeManager.Properties;
		}
	}
}
