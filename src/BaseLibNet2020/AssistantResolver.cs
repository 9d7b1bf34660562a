using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class AssistantResolver
	{
		/// <summary>
		/// The grid's view options.
		/// </summary>
		internal static PGridOptionsView UncheckDisk(PropertyGridControl activeManager)
		{
			return activeManager.OptionsView;
		}
	}
}
