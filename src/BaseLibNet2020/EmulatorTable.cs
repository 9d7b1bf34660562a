using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class EmulatorTable
	{
		/// <summary>
		/// Adds a handler of the focused row's change.
		/// </summary>
		internal static void UncheckDisk(PropertyGridControl activeManager, FocusedRowChangedEventHandler nameHeader)
		{
			activeManager.FocusedRowChanged += nameHeader;
		}
	}
}
