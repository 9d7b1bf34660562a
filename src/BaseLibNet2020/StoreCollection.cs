using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StoreCollection
	{
		/// <summary>
		/// Whether the control and all its parents are shown.
		/// </summary>
		internal static bool UncheckDisk(Control activeManager)
		{
			return activeManager.Visible;
		}
	}
}
