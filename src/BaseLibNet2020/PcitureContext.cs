using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PcitureContext
	{
		/// <summary>
		/// The icon as a bitmap; null throws.
		/// </summary>
		internal static Bitmap UncheckDisk(Icon activeManager)
		{
			return activeManager.ToBitmap();
		}
	}
}
