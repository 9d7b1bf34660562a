using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActivatorLoader
	{
		/// <summary>
		/// The control's left edge, in its parent's coordinates.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.Left = nameHeader;
		}
	}
}
