/*
 * Casts the argument to a filtering GroupOperator; null passes, mismatches throw.
 */
using DevExpress.Data.Filtering;

namespace BaseLibNet2020
{
	internal sealed class BuilderCollection
	{
		internal static GroupOperator UncheckDisk(object activeManager)
		{
			return (GroupOperator)activeManager;
		}
	}
}
