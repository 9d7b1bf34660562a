/*
 * Returns the argument as an IFieldChanged, or null when it is not one.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class DirectoryEventArgs
	{
		internal static IFieldChanged UncheckDisk(object activeManager)
		{
			return activeManager as IFieldChanged;
		}
	}
}
