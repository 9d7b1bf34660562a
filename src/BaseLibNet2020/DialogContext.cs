/*
 * Casts the argument to a filtering OperandValue; null passes, mismatches throw.
 */
using DevExpress.Data.Filtering;

namespace BaseLibNet2020
{
	internal sealed class DialogContext
	{
		internal static OperandValue UncheckDisk(object activeManager)
		{
			return (OperandValue)activeManager;
		}
	}
}
