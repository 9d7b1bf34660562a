using System.Drawing;
using System.Drawing.Drawing2D;

namespace BaseLibNet2020
{
	internal sealed class MemoryResolver
	{
		/// <summary>
		/// Sets how lines and curves are smoothed.
		/// </summary>
		internal static void UncheckDisk(Graphics activeManager, SmoothingMode nameHeader)
		{
			activeManager.SmoothingMode = nameHeader;
		}
	}
}
