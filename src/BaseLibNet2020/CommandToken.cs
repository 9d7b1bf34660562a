/*
 * Returns the argument as a MemoEdit, or null when it is not one.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class CommandToken
	{
		internal static MemoEdit UncheckDisk(object activeManager)
		{
			return activeManager as MemoEdit;
		}
	}
}
