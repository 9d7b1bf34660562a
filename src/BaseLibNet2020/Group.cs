using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace BaseLibNet2020
{
	internal sealed class Group
	{
		/// <summary>
		/// The control the view info belongs to.
		/// </summary>
		internal static BaseStyleControl UncheckDisk(BaseStyleControlViewInfo activeManager)
		{
			return activeManager.OwnerControl;
		}
	}
}
