using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class MenuItemQueue
	{
		/// <summary>
		/// Adds a handler that gives the properties of the selected object.
		/// </summary>
		internal static void UncheckDisk(PropertyGridControl activeManager, CustomPropertyDescriptorsEventHandler nameHeader)
		{
			activeManager.CustomPropertyDescriptors += nameHeader;
		}
	}
}
