using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PluginInvoker
	{
		/// <summary>
		/// Subscribes to key presses.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, KeyEventHandler nameHeader)
		{
			activeManager.KeyDown += nameHeader;
		}
	}
}
