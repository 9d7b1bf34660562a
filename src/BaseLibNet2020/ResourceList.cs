using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class ResourceList
	{
		/// <summary>
		/// Selects the page at the index.
		/// </summary>
		internal static void UncheckDisk(XtraTabControl activeManager, int nameHeader)
		{
			activeManager.SelectedTabPageIndex = nameHeader;
		}
	}
}
