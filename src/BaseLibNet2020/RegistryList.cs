using System;

namespace BaseLibNet2020
{
	internal sealed class RegistryList
	{
		/// <summary>
		/// Handle for Double, used in place of a typeof expression.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(double).TypeHandle;
		}
	}
}
