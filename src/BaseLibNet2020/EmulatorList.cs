/*
 * Casts the argument to a DevExpress RepositoryItem; null passes, mismatches throw.
 */
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class EmulatorList
	{
		internal static RepositoryItem UncheckDisk(object activeManager)
		{
			return (RepositoryItem)activeManager;
		}
	}
}
