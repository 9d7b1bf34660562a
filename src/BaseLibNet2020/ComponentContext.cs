/*
 * Returns the runtime type handle of decimal and takes no input.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class ComponentContext
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(decimal).TypeHandle;
		}
	}
}
