using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class PageSite
	{
		/// <summary>
		/// Whether the focused row is framed.
		/// </summary>
		internal static void UncheckDisk(PGridOptionsView activeManager, bool nameHeader)
		{
			activeManager.ShowFocusedFrame = nameHeader;
		}
	}
}
