using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class PcitureService
	{
		/// <summary>
		/// The object attached to the row; null when none.
		/// </summary>
		internal static object UncheckDisk(BaseRow activeManager)
		{
			return activeManager.Tag;
		}
	}
}
