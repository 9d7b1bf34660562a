using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class QueueSerializer
	{
		/// <summary>
		/// Sets the bar's value; outside minimum..maximum throws.
		/// </summary>
		internal static void UncheckDisk(ProgressBar activeManager, int nameHeader)
		{
			activeManager.Value = nameHeader;
		}
	}
}
