/*
 * Returns the argument as a PropertyInfo, or null for any other object.
 */
using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class AssemblyStack
	{
		internal static PropertyInfo UncheckDisk(object activeManager)
		{
			return activeManager as PropertyInfo;
		}
	}
}
