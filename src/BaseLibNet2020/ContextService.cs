using System.Collections.Generic;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ContextService
	{
		/// <summary>
		/// The number of rectangles.
		/// </summary>
		internal static int UncheckDisk(List<Rectangle> activeManager)
		{
			return activeManager.Count;
		}
	}
}
