using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class AddinTree
	{
		/// <summary>
		/// The number of buttons in the list.
		/// </summary>
		internal static int UncheckDisk(List<DevExpress.Forms.Message.Button> activeManager)
		{
			return activeManager.Count;
		}
	}
}
