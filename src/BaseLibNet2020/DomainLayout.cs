using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class DomainLayout
	{
		/// <summary>
		/// The memo's settings.
		/// </summary>
		internal static RepositoryItemMemoEdit UncheckDisk(DevExpress.XtraEditors.MemoEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
