using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class StoreService
	{
		/// <summary>
		/// Sets the width.
		/// </summary>
		internal static void UncheckDisk(ref Size activeManager, int nameHeader)
		{
			activeManager.Width = nameHeader;
		}
	}
}
