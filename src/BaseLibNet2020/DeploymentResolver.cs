using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DeploymentResolver
	{
		/// <summary>
		/// The control's location in its parent.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, Point nameHeader)
		{
			activeManager.Location = nameHeader;
		}
	}
}
