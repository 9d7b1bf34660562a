using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class ContextSettings
	{
		/// <summary>
		/// The pages.
		/// </summary>
		internal static XtraTabPageCollection UncheckDisk(XtraTabControl activeManager)
		{
			return activeManager.TabPages;
		}
	}
}
