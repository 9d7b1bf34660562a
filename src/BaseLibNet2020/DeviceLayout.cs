using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class DeviceLayout
	{
		/// <summary>
		/// The row's child rows.
		/// </summary>
		internal static VGridRows UncheckDisk(BaseRow activeManager)
		{
			return activeManager.ChildRows;
		}
	}
}
