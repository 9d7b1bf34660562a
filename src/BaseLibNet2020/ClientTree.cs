/*
 * Returns the argument as a non-generic IList, or null when it is not one.
 */
using System.Collections;

namespace BaseLibNet2020
{
	internal sealed class ClientTree
	{
		internal static IList UncheckDisk(object activeManager)
		{
			return activeManager as IList;
		}
	}
}
