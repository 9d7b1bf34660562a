using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class SolutionLayout
	{
		/// <summary>
		/// The number of buttons in the list; null throws.
		/// </summary>
		internal static int UncheckDisk(List<SimpleButton> activeManager)
		{
			return activeManager.Count;
		}
	}
}
