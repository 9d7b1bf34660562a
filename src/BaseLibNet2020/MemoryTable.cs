using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MemoryTable
	{
		/// <summary>
		/// The control's top edge, in its parent's coordinates.
		/// </summary>
		internal static int UncheckDisk(Control activeManager)
		{
			return activeManager.Top;
		}
	}
}
