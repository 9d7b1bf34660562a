using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MenuItemStack
	{
		/// <summary>
		/// Direct cast; throws for anything but a Control.
		/// </summary>
		internal static Control UncheckDisk(object activeManager)
		{
			return (Control)activeManager;
		}
	}
}
