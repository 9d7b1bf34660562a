using System;

namespace BaseLibNet2020
{
	internal sealed class AssemblyDictionary
	{
		/// <summary>
		/// Rounds to the decimals; halves away from zero when asked, else to even.
		/// </summary>
		internal static double UncheckDisk(double activeManager, int nameHeader, bool messageToken)
		{
			return Math.Round(activeManager, nameHeader, messageToken ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven);
		}
	}
}
