using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class IconTable
	{
		/// <summary>
		/// Whether the handler has drawn the cell, so the grid does not.
		/// </summary>
		internal static void UncheckDisk(CustomDrawRowHeaderCellEventArgs activeManager, bool nameHeader)
		{
			activeManager.Handled = nameHeader;
		}
	}
}
