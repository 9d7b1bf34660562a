using System.Collections.Generic;
using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class DeploymentScope
	{
		/// <summary>
		/// Puts the row under the key, replacing one already there.
		/// </summary>
		internal static void UncheckDisk(Dictionary<string, EditorRow> activeManager, string nameHeader, EditorRow messageToken)
		{
			activeManager[nameHeader] = messageToken;
		}
	}
}
