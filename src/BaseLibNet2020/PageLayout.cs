using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class PageLayout
	{
		/// <summary>
		/// A link label view info for the control.
		/// </summary>
		internal static BaseStyleControlViewInfo UncheckDisk(BaseStyleControl activeManager)
		{
			return new LinkLabelControlViewInfo(activeManager);
		}
	}
}
