using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class QueueService
	{
		/// <summary>
		/// Draws the text in the rectangle with GDI.
		/// </summary>
		internal static void UncheckDisk(IDeviceContext activeManager, string nameHeader, Font messageToken, Rectangle nodeHeader, Color currentCaption, TextFormatFlags urlHeader)
		{
			TextRenderer.DrawText(activeManager, nameHeader, messageToken, nodeHeader, currentCaption, urlHeader);
		}
	}
}
