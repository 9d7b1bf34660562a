/*
 * Returns the runtime type handle of object and takes no input.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class BuilderLoader
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(object).TypeHandle;
		}
	}
}
