using System.Collections.Generic;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class StoreHelper
	{
		/// <summary>
		/// The rectangle at the index; an index out of range throws.
		/// </summary>
		internal static Rectangle UncheckDisk(List<Rectangle> activeManager, int nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
