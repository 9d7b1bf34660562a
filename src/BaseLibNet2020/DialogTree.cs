using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class DialogTree
	{
		/// <summary>
		/// What the header cell is drawn on.
		/// </summary>
		internal static GraphicsCache UncheckDisk(CustomDrawRowHeaderCellEventArgs activeManager)
		{
			return activeManager.Cache;
		}
	}
}
