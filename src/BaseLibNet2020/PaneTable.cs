using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class PaneTable
	{
		/// <summary>
		/// The lowest value.
		/// </summary>
		internal static void UncheckDisk(RepositoryItemSpinEdit activeManager, decimal nameHeader)
		{
			activeManager.MinValue = nameHeader;
		}
	}
}
