/*
 * Returns the argument as a Stream, or null when it is not one.
 */
using System.IO;

namespace BaseLibNet2020
{
	internal sealed class AspectLoader
	{
		internal static Stream UncheckDisk(object activeManager)
		{
			return activeManager as Stream;
		}
	}
}
