using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PluginFactory
	{
		/// <summary>
		/// Moves the form.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, Point nameHeader)
		{
			activeManager.Location = nameHeader;
		}
	}
}
