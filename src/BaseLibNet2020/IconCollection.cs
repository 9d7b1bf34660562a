using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class IconCollection
	{
		/// <summary>
		/// The width.
		/// </summary>
		internal static int UncheckDisk(ref Size activeManager)
		{
			return activeManager.Width;
		}
	}
}
