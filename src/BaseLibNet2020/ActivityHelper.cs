/*
 * Casts the argument to ConstructorInfo; null passes through, other types throw.
 */
using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class ActivityHelper
	{
		internal static ConstructorInfo UncheckDisk(object activeManager)
		{
			return (ConstructorInfo)activeManager;
		}
	}
}
