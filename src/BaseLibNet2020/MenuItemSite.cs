using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class MenuItemSite
	{
		/// <summary>
		/// The header cell's caption.
		/// </summary>
		internal static string UncheckDisk(CustomDrawRowHeaderCellEventArgs activeManager)
		{
			return activeManager.Caption;
		}
	}
}
