using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PaneInfo
	{
		/// <summary>
		/// Draws a line from the first point to the second.
		/// </summary>
		internal static void UncheckDisk(Graphics activeManager, Pen nameHeader, int messageToken, int nodeHeader, int currentCaption, int urlHeader)
		{
			activeManager.DrawLine(nameHeader, messageToken, nodeHeader, currentCaption, urlHeader);
		}
	}
}
