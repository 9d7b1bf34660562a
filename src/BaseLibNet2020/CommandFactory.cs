using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class CommandFactory
	{
		/// <summary>
		/// The control's width.
		/// </summary>
		internal static void BuildQueue(Control activeManager, int nameHeader)
		{
			activeManager.Width = nameHeader;
		}
		/// <summary>
		/// The control's width.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.Width = nameHeader;
		}
	}
}
