using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class PathDictionary
	{
		/// <summary>
		/// Whether the row's value is read-only; null leaves it to the grid.
		/// </summary>
		internal static void UncheckDisk(RowProperties activeManager, bool? nameHeader)
		{
			activeManager.ReadOnly = nameHeader;
		}
	}
}
