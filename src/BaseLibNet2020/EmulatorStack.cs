using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class EmulatorStack
	{
		/// <summary>
		/// The working area of the screen that holds most of the control.
		/// </summary>
		internal static Rectangle UncheckDisk(Control activeManager)
		{
			return Screen.GetWorkingArea(activeManager);
		}
	}
}
