using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PluginContext
	{
		/// <summary>
		/// The primary screen's size in pixels.
		/// </summary>
		internal static Size UncheckDisk()
		{
			return SystemInformation.PrimaryMonitorSize;
		}
	}
}
