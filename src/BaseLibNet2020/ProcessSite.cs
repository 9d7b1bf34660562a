using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ProcessSite
	{
		/// <summary>
		/// True when the point lies inside the rectangle (right and bottom edges excluded).
		/// </summary>
		internal static bool UncheckDisk(ref Rectangle activeManager, Point nameHeader)
		{
			return activeManager.Contains(nameHeader);
		}
	}
}
