using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class OptionsInfo
	{
		/// <summary>
		/// How the grid orders the properties it lists.
		/// </summary>
		internal static void UncheckDisk(PGridOptionsBehavior activeManager, PropertySort nameHeader)
		{
			activeManager.PropertySort = nameHeader;
		}
	}
}
