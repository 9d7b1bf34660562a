using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class AssistantSettings
	{
		/// <summary>
		/// Appends every definition; a null sequence throws.
		/// </summary>
		internal static void UncheckDisk(List<AutoFieldsControl.CustomControlDefinition> activeManager, IEnumerable<AutoFieldsControl.CustomControlDefinition> nameHeader)
		{
			activeManager.AddRange(nameHeader);
		}
	}
}
