using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class NodeTree
	{
		/// <summary>
		/// Whether the form shows its icon in its title bar.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.ShowIcon = nameHeader;
		}
	}
}
