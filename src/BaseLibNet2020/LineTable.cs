using System.Collections.Generic;
using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class LineTable
	{
		/// <summary>
		/// Empties the dictionary.
		/// </summary>
		internal static void UncheckDisk(Dictionary<string, EditorRow> activeManager)
		{
			activeManager.Clear();
		}
	}
}
