using System.Drawing;
using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class PcitureAttribute
	{
		/// <summary>
		/// The header cell's bounds.
		/// </summary>
		internal static Rectangle UncheckDisk(CustomDrawRowHeaderCellEventArgs activeManager)
		{
			return activeManager.Bounds;
		}
	}
}
