using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class NodeQueue
	{
		/// <summary>
		/// Shows the form modally and gives its result once it closes.
		/// </summary>
		internal static DialogResult UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			return activeManager.ShowDialog();
		}
	}
}
