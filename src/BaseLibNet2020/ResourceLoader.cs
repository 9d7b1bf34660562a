using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ResourceLoader
	{
		/// <summary>
		/// A new memo editor.
		/// </summary>
		internal static MemoEdit UncheckDisk()
		{
			return new MemoEdit();
		}
	}
}
