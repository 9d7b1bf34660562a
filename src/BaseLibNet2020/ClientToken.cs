/*
 * Returns the runtime type handle of bool and takes no input.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class ClientToken
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(bool).TypeHandle;
		}
	}
}
