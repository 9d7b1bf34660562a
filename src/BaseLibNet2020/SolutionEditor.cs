using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class SolutionEditor
	{
		/// <summary>
		/// A new, empty list.
		/// </summary>
		internal static List<int> UncheckDisk()
		{
			return new List<int>();
		}
	}
}
