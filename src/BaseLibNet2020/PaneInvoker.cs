using System.Collections.Generic;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PaneInvoker
	{
		/// <summary>
		/// Direct cast; null stays null, any other type throws.
		/// </summary>
		internal static List<Rectangle> UncheckDisk(object activeManager)
		{
			return (List<Rectangle>)activeManager;
		}
	}
}
