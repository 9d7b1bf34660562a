using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class OutlineScope
	{
		/// <summary>
		/// Shows the text in a modal message box with an OK button and gives the pressed button's result.
		/// </summary>
		internal static DialogResult UncheckDisk(string activeManager)
		{
			return XtraMessageBox.Show(activeManager);
		}
	}
}
