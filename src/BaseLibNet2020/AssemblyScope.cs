using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class AssemblyScope
	{
		/// <summary>
		/// The current item.
		/// </summary>
		internal static AutoPropertiesControl.ICanHighlightField UncheckDisk(ref List<AutoPropertiesControl.ICanHighlightField>.Enumerator activeManager)
		{
			return activeManager.Current;
		}
	}
}
