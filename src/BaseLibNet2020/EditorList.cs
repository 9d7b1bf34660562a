/*
 * Returns the argument as a LabelControl, or null when it is not one.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class EditorList
	{
		internal static LabelControl UncheckDisk(object activeManager)
		{
			return activeManager as LabelControl;
		}
	}
}
