using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class ControlOptions
	{
		/// <summary>
		/// A new empty list.
		/// </summary>
		internal static List<object> UncheckDisk()
		{
			return new List<object>();
		}
	}
}
