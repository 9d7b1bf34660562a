using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class BookmarkManager
	{
		/// <summary>
		/// The editor's value.
		/// </summary>
		internal static object UncheckDisk(BaseEdit activeManager)
		{
			return activeManager.EditValue;
		}
	}
}
