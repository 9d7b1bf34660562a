/*
 * Returns the argument as a TextEdit, or null when it is not one.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ContextEditor
	{
		internal static TextEdit UncheckDisk(object activeManager)
		{
			return activeManager as TextEdit;
		}
	}
}
