/*
 * Allocates a TreeListColumn array of the given length, with every slot null.
 */
using DevExpress.XtraTreeList.Columns;

namespace BaseLibNet2020
{
	internal sealed class ConditionQueue
	{
		internal static TreeListColumn[] UncheckDisk(int activeManager)
		{
			return new TreeListColumn[activeManager];
		}
	}
}
