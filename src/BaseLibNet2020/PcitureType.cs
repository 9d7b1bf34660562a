using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class PcitureType
	{
		/// <summary>
		/// The page at the index; out of range throws.
		/// </summary>
		internal static XtraTabPage UncheckDisk(XtraTabPageCollection activeManager, int nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
