using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class IconQueue
	{
		/// <summary>
		/// Shows the text in a modal message box with an OK button.
		/// </summary>
		internal static DialogResult UncheckDisk(string activeManager)
		{
			return MessageBox.Show(activeManager);
		}
	}
}
