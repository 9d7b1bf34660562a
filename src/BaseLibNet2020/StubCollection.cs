using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class StubCollection
	{
		/// <summary>
		/// The text the row's header shows.
		/// </summary>
		internal static void UncheckDisk(RowProperties activeManager, string nameHeader)
		{
			activeManager.Caption = nameHeader;
		}
	}
}
