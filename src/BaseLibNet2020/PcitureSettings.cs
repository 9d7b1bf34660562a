using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class PcitureSettings
	{
		/// <summary>
		/// The grid's behaviour options.
		/// </summary>
		internal static PGridOptionsBehavior UncheckDisk(PropertyGridControl activeManager)
		{
			return activeManager.OptionsBehavior;
		}
	}
}
