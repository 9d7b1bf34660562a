using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class AspectQueue
	{
		/// <summary>
		/// Adds a page with the text and returns it.
		/// </summary>
		internal static XtraTabPage UncheckDisk(XtraTabPageCollection activeManager, string nameHeader)
		{
			return activeManager.Add(nameHeader);
		}
	}
}
