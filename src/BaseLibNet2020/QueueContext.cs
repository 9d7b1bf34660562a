using System.Drawing;
using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class QueueContext
	{
		/// <summary>
		/// What lies at the point, in client coordinates.
		/// </summary>
		internal static VGridHitInfo UncheckDisk(PropertyGridControl activeManager, Point nameHeader)
		{
			return activeManager.CalcHitInfo(nameHeader);
		}
	}
}
