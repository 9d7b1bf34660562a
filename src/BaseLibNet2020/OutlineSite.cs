using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class OutlineSite
	{
		/// <summary>
		/// True when the label reads its text as markup.
		/// </summary>
		internal static bool UncheckDisk(LabelControl activeManager)
		{
			return activeManager.AllowHtmlString;
		}
	}
}
