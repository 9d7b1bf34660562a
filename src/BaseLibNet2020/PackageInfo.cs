using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class PackageInfo
	{
		/// <summary>
		/// Removes the row; a row not in the collection is ignored.
		/// </summary>
		internal static void UncheckDisk(VGridRows activeManager, BaseRow nameHeader)
		{
			activeManager.Remove(nameHeader);
		}
	}
}
