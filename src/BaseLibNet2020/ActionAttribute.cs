using System;

namespace BaseLibNet2020
{
	internal sealed class ActionAttribute
	{
		/// <summary>
		/// Widens to double.
		/// </summary>
		internal static double UncheckDisk(float activeManager)
		{
			return Convert.ToDouble(activeManager);
		}
	}
}
