using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BookmarkInfo
	{
		/// <summary>
		/// The form's result; any result but None closes a modal form.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, DialogResult nameHeader)
		{
			activeManager.DialogResult = nameHeader;
		}
		/// <summary>
		/// The form's result; any result but None closes a modal form.
		/// </summary>
		internal static void BuildQueue(System.Windows.Forms.Form activeManager, DialogResult nameHeader)
		{
			activeManager.DialogResult = nameHeader;
		}
	}
}
