using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PackageEditor
	{
		/// <summary>
		/// The control's maximum size; 0 on an axis means no limit.
		/// </summary>
		internal static Size UncheckDisk(Control activeManager)
		{
			return activeManager.MaximumSize;
		}
	}
}
