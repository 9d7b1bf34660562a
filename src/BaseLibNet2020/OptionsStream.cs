using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class OptionsStream
	{
		/// <summary>
		/// Empties the list.
		/// </summary>
		internal static void UncheckDisk(List<AutoPropertiesControl.ICanHighlightField> activeManager)
		{
			activeManager.Clear();
		}
	}
}
