using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class PcitureDictionary
	{
		/// <summary>
		/// The selected page's index.
		/// </summary>
		internal static int UncheckDisk(XtraTabControl activeManager)
		{
			return activeManager.SelectedTabPageIndex;
		}
	}
}
