using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MenuItemSettings
	{
		/// <summary>
		/// Removes every child without disposing it.
		/// </summary>
		internal static void UncheckDisk(Control.ControlCollection activeManager)
		{
			activeManager.Clear();
		}
	}
}
