/*
 * Returns the argument as a RepositoryItemTextEdit, or null for any other object type.
 */
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class CommandLoader
	{
		internal static RepositoryItemTextEdit UncheckDisk(object activeManager)
		{
			return activeManager as RepositoryItemTextEdit;
		}
	}
}
