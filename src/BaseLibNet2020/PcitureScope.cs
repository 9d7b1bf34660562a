using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class PcitureScope
	{
		/// <summary>
		/// The grid's top-level rows.
		/// </summary>
		internal static VGridRows UncheckDisk(PropertyGridControl activeManager)
		{
			return activeManager.Rows;
		}
	}
}
