using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class CommandFactory
	{
		/// <summary>
		/// Sets the form's width.
		/// </summary>
		internal static void BuildQueue(Form activeManager, int nameHeader)
		{
			activeManager.Width = nameHeader;
		}
		/// <summary>
		/// Sets the control's width.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.Width = nameHeader;
		}
	}
}
