using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class PaneScope
	{
		/// <summary>
		/// The form's appearance.
		/// </summary>
		internal static AppearanceObject UncheckDisk(XtraForm activeManager)
		{
			return activeManager.Appearance;
		}
	}
}
