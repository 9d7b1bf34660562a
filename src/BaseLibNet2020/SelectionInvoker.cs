using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class SelectionInvoker
	{
		/// <summary>
		/// An enumerator; changing the list while it runs throws.
		/// </summary>
		internal static List<AutoFieldsControl.Activity>.Enumerator UncheckDisk(List<AutoFieldsControl.Activity> activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
