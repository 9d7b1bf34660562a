using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BookmarkStream
	{
		/// <summary>
		/// Selects the control, so it takes the focus when its form has it.
		/// </summary>
		internal static void UncheckDisk(Control activeManager)
		{
			activeManager.Select();
		}
	}
}
