using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ConfigOptions
	{
		/// <summary>
		/// Sets the height.
		/// </summary>
		internal static void UncheckDisk(ref Size activeManager, int nameHeader)
		{
			activeManager.Height = nameHeader;
		}
	}
}
