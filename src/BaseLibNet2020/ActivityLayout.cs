/*
 * Returns the runtime type handle of int and takes no input.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class ActivityLayout
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(int).TypeHandle;
		}
	}
}
