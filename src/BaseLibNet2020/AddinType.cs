using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class AddinType
	{
		/// <summary>
		/// The bar's maximum.
		/// </summary>
		internal static int UncheckDisk(ProgressBar activeManager)
		{
			return activeManager.Maximum;
		}
	}
}
