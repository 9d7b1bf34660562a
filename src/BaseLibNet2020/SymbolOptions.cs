using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class SymbolOptions
	{
		/// <summary>
		/// The button at the index; an index outside the list throws.
		/// </summary>
		internal static DevExpress.Forms.Message.Button UncheckDisk(List<DevExpress.Forms.Message.Button> activeManager, int nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
