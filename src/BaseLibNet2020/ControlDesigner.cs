using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class ControlDesigner
	{
		/// <summary>
		/// Adds the entry; a key already in the table throws.
		/// </summary>
		internal static void UncheckDisk(Dictionary<string, string> activeManager, string nameHeader, string messageToken)
		{
			activeManager.Add(nameHeader, messageToken);
		}
	}
}
