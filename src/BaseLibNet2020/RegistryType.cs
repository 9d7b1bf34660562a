using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace BaseLibNet2020
{
	internal sealed class RegistryType
	{
		/// <summary>
		/// A plain label view info for the control.
		/// </summary>
		internal static BaseStyleControlViewInfo UncheckDisk(BaseStyleControl activeManager)
		{
			return new LabelControlViewInfo(activeManager);
		}
	}
}
