using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class StoreInvoker
	{
		/// <summary>
		/// A new, empty button list.
		/// </summary>
		internal static List<DevExpress.Forms.Message.Button> UncheckDisk()
		{
			return new List<DevExpress.Forms.Message.Button>();
		}
	}
}
