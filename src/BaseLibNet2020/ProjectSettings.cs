using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class ProjectSettings
	{
		/// <summary>
		/// Appends the row; gives its index.
		/// </summary>
		internal static int UncheckDisk(VGridRows activeManager, BaseRow nameHeader)
		{
			return activeManager.Add(nameHeader);
		}
	}
}
