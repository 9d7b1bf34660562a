using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class MenuContext
	{
		/// <summary>
		/// Whether the row can take the focus.
		/// </summary>
		internal static void UncheckDisk(VGridOptionsRow activeManager, bool nameHeader)
		{
			activeManager.AllowFocus = nameHeader;
		}
	}
}
