using DevExpress.XtraEditors.ViewInfo;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class MenuType
	{
		/// <summary>
		/// Direct cast; throws if the view info is not a link label's.
		/// </summary>
		internal static LinkLabelControlViewInfo UncheckDisk(BaseStyleControlViewInfo activeManager)
		{
			return (LinkLabelControlViewInfo)activeManager;
		}
	}
}
