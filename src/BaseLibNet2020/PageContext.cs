using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class PageContext
	{
		/// <summary>
		/// The horizontal alignment.
		/// </summary>
		internal static void UncheckDisk(TextOptions activeManager, HorzAlignment nameHeader)
		{
			activeManager.HAlignment = nameHeader;
		}
	}
}
