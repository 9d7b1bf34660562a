using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class PathResolver
	{
		/// <summary>
		/// Whether the tooltip text is markup.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager, DefaultBoolean nameHeader)
		{
			activeManager.AllowHtmlTextInToolTip = nameHeader;
		}
	}
}
