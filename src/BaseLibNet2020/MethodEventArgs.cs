using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class MethodEventArgs
	{
		/// <summary>
		/// Whether the editor refuses typing.
		/// </summary>
		internal static void UncheckDisk(RepositoryItem activeManager, bool nameHeader)
		{
			activeManager.ReadOnly = nameHeader;
		}
	}
}
