using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class PartitionStack
	{
		/// <summary>
		/// An enumerator over the list; the list must not change while it runs.
		/// </summary>
		internal static List<AutoPropertiesControl.ICanHighlightField>.Enumerator UncheckDisk(List<AutoPropertiesControl.ICanHighlightField> activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
