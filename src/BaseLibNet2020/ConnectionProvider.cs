using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class ConnectionProvider
	{
		/// <summary>
		/// Adds the button at the end of the list.
		/// </summary>
		internal static void UncheckDisk(List<DevExpress.Forms.Message.Button> activeManager, DevExpress.Forms.Message.Button nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
