using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class FileHelper
	{
		/// <summary>
		/// The bar's minimum.
		/// </summary>
		internal static int UncheckDisk(ProgressBar activeManager)
		{
			return activeManager.Minimum;
		}
	}
}
