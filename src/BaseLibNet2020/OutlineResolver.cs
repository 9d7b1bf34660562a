using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class OutlineResolver
	{
		/// <summary>
		/// The check editor's caption.
		/// </summary>
		internal static void UncheckDisk(RepositoryItemCheckEdit activeManager, string nameHeader)
		{
			activeManager.Caption = nameHeader;
		}
	}
}
