using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActivatorLoader
	{
		/// <summary>
		/// Sets the form's left edge.
		/// </summary>
		internal static void UncheckDisk(Form activeManager, int nameHeader)
		{
			activeManager.Left = nameHeader;
		}
	}
}
