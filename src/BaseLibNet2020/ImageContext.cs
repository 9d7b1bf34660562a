using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ImageContext
	{
		/// <summary>
		/// The control's height.
		/// </summary>
		internal static int UncheckDisk(Control activeManager)
		{
			return activeManager.Height;
		}
		/// <summary>
		/// The control's height.
		/// </summary>
		internal static int BuildQueue(Control activeManager)
		{
			return activeManager.Height;
		}
	}
}
