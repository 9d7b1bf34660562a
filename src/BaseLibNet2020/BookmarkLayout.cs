/*
 * Casts the argument to a filtering FunctionOperator; null passes, mismatches throw.
 */
using DevExpress.Data.Filtering;

namespace BaseLibNet2020
{
	internal sealed class BookmarkLayout
	{
		internal static FunctionOperator UncheckDisk(object activeManager)
		{
			return (FunctionOperator)activeManager;
		}
	}
}
