using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class SolutionTable
	{
		/// <summary>
		/// The control's top edge, in its parent's coordinates.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.Top = nameHeader;
		}
	}
}
