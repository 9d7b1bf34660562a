using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class BitmapEventArgs
	{
		/// <summary>
		/// A new category row with the caption.
		/// </summary>
		internal static CategoryRow UncheckDisk(string activeManager)
		{
			return new CategoryRow(activeManager);
		}
	}
}
