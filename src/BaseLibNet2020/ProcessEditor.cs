using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ProcessEditor
	{
		/// <summary>
		/// The control's minimum size.
		/// </summary>
		internal static Size UncheckDisk(Control activeManager)
		{
			return activeManager.MinimumSize;
		}
	}
}
