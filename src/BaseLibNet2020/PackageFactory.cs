using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class PackageFactory
	{
		/// <summary>
		/// The row's options.
		/// </summary>
		internal static VGridOptionsRow UncheckDisk(BaseRow activeManager)
		{
			return activeManager.OptionsRow;
		}
	}
}
