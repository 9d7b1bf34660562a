using System.Drawing;
using DevExpress.Utils.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ActivitySettings
	{
		/// <summary>
		/// Draws the text in the rectangle with the font, brush and format.
		/// </summary>
		internal static void UncheckDisk(GraphicsCache activeManager, string nameHeader, Font messageToken, Brush nodeHeader, Rectangle currentCaption, StringFormat urlHeader)
		{
			activeManager.DrawString(nameHeader, messageToken, nodeHeader, currentCaption, urlHeader);
		}
	}
}
