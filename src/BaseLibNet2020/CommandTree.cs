using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class CommandTree
	{
		/// <summary>
		/// The entry for the name; a missing name throws.
		/// </summary>
		internal static AutoFieldsControl.DataDefinitionAttribute UncheckDisk(Dictionary<string, AutoFieldsControl.DataDefinitionAttribute> activeManager, string nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
