using System;

namespace BaseLibNet2020
{
	internal sealed class RegistryHelper
	{
		/// <summary>
		/// Converts; NaN and infinities throw.
		/// </summary>
		internal static decimal UncheckDisk(double activeManager)
		{
			return Convert.ToDecimal(activeManager);
		}
	}
}
