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
		/// The form's outer height.
		/// </summary>
		internal static int BuildQueue(System.Windows.Forms.Form activeManager)
		{
			return activeManager.Height;
		}
	}
}
