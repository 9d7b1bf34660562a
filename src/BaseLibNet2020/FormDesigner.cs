using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class FormDesigner
	{
		/// <summary>
		/// Appends the items of the second list; a null second list throws.
		/// </summary>
		internal static void UncheckDisk(List<object> activeManager, List<object> nameHeader)
		{
			activeManager.AddRange(nameHeader);
		}
	}
}
