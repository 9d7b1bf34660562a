/*
 * Returns the runtime type handle of the IComponent interface and takes no input.
 */
using System;
using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class DatabaseProvider
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(IComponent).TypeHandle;
		}
	}
}
