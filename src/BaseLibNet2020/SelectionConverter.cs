using System.Windows.Forms;
using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class SelectionConverter
	{
		/// <summary>
		/// The tab control's height.
		/// </summary>
		internal static int BuildQueue(XtraTabControl activeManager)
		{
			return activeManager.Height;
		}

		/// <summary>
		/// The control's width.
		/// </summary>
		internal static int UncheckDisk(Control activeManager)
		{
			return activeManager.Width;
		}
		/// <summary>
		/// The control's width.
		/// </summary>
		internal static int BuildQueue(Control activeManager)
		{
			return activeManager.Width;
		}
	}
}
