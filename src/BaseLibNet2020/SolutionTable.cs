using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class SolutionTable
	{
		/// <summary>
		/// Sets the form's top edge.
		/// </summary>
		internal static void UncheckDisk(Form activeManager, int nameHeader)
		{
			activeManager.Top = nameHeader;
		}
	}
}
