using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class SolutionDictionary
	{
		/// <summary>
		/// The longest text the editor takes.
		/// </summary>
		internal static void UncheckDisk(RepositoryItemTextEdit activeManager, int nameHeader)
		{
			activeManager.MaxLength = nameHeader;
		}
	}
}
