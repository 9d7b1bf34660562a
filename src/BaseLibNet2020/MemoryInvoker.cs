using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class MemoryInvoker
	{
		/// <summary>
		/// Draws the outline of a rectangle from its corner, width and height.
		/// </summary>
		internal static void UncheckDisk(Graphics activeManager, Pen nameHeader, int messageToken, int nodeHeader, int currentCaption, int urlHeader)
		{
			activeManager.DrawRectangle(nameHeader, messageToken, nodeHeader, currentCaption, urlHeader);
		}
	}
}
