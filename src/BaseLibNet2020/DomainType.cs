using System;

namespace BaseLibNet2020
{
	internal sealed class DomainType
	{
		/// <summary>
		/// The number as a float.
		/// </summary>
		internal static float UncheckDisk(double activeManager)
		{
			return Convert.ToSingle(activeManager);
		}
	}
}
