using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class StreamEventArgs
	{
		/// <summary>
		/// Enables or disables the row.
		/// </summary>
		internal static void UncheckDisk(BaseRow activeManager, bool nameHeader)
		{
			activeManager.Enabled = nameHeader;
		}
	}
}
