using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ConfigSerializer
	{
		/// <summary>
		/// How the label sizes itself to its text.
		/// </summary>
		internal static LabelAutoSizeMode UncheckDisk(LabelControl activeManager)
		{
			return activeManager.AutoSizeMode;
		}
	}
}
