using System.Collections.Generic;
using AppleUtil;

namespace BaseLibNet2020
{
	internal sealed class StoreFactory
	{
		/// <summary>
		/// The table's factor for the unit; 1 with no table or no entry.
		/// </summary>
		internal static double UncheckDisk(object activeManager, Dictionary<object, double> nameHeader)
		{
			return UnitsUti.scale(activeManager, nameHeader);
		}
	}
}
