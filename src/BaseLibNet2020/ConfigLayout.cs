using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ConfigLayout
	{
		/// <summary>
		/// The list box's appearance.
		/// </summary>
		internal static AppearanceObject UncheckDisk(ListBoxControl activeManager)
		{
			return activeManager.Appearance;
		}
	}
}
