using System.Drawing;
using DevExpress.Utils.Drawing;

namespace BaseLibNet2020
{
	internal sealed class EmulatorInfo
	{
		/// <summary>
		/// Draws the picture scaled into the rectangle; a null picture throws.
		/// </summary>
		internal static void UncheckDisk(GraphicsCache activeManager, Bitmap nameHeader, Rectangle messageToken)
		{
			activeManager.DrawImage(nameHeader, messageToken);
		}
	}
}
