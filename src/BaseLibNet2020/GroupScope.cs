using System.Drawing;
using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class GroupScope
	{
		/// <summary>
		/// The tab page's size; the tab control sizes its pages again when it lays them out.
		/// </summary>
		internal static void UncheckDisk(XtraTabPage activeManager, Size nameHeader)
		{
			activeManager.Size = nameHeader;
		}
	}
}
