/*
 * Returns the runtime type handle of long and takes no input.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class DeploymentProvider
	{
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(long).TypeHandle;
		}
	}
}
