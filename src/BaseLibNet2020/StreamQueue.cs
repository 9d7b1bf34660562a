using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StreamQueue
	{
		/// <summary>
		/// Whether the form has its title bar buttons and system menu.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.ControlBox = nameHeader;
		}
	}
}
