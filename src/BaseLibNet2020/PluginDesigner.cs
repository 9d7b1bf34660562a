using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class PluginDesigner
	{
		/// <summary>
		/// The form's look and feel.
		/// </summary>
		internal static UserLookAndFeel UncheckDisk(XtraForm activeManager)
		{
			return activeManager.LookAndFeel;
		}
	}
}
