using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DatabaseCollection
	{
		/// <summary>
		/// The client area's size.
		/// </summary>
		internal static Size BuildQueue(Control activeManager)
		{
			return activeManager.ClientSize;
		}

		/// <summary>
		/// The control's outer size.
		/// </summary>
		internal static Size UncheckDisk(Control activeManager)
		{
			return activeManager.Size;
		}
	}
}
