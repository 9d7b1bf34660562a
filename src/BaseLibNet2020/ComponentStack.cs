/*
 * Unboxes the argument to DateTime; null or any other type throws.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class ComponentStack
	{
		internal static DateTime UncheckDisk(object activeManager)
		{
			return (DateTime)activeManager;
		}
	}
}
