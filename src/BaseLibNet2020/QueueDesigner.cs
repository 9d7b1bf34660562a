using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class QueueDesigner
	{
		/// <summary>
		/// Attaches the object to the row.
		/// </summary>
		internal static void UncheckDisk(BaseRow activeManager, object nameHeader)
		{
			activeManager.Tag = nameHeader;
		}
	}
}
