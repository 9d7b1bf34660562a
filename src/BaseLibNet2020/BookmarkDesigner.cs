using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class BookmarkDesigner
	{
		/// <summary>
		/// A new brush of the colour; the caller disposes it.
		/// </summary>
		internal static SolidBrush UncheckDisk(Color activeManager)
		{
			return new SolidBrush(activeManager);
		}
	}
}
