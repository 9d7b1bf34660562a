using System;

namespace BaseLibNet2020
{
	internal sealed class FilterType
	{
		/// <summary>
		/// The one-character text of the code point.
		/// </summary>
		internal static string UncheckDisk(int activeManager)
		{
			return char.ConvertFromUtf32(activeManager);
		}
	}
}
