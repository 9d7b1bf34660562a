using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MemoryTable
	{
		/// <summary>
		/// The form's top edge.
		/// </summary>
		internal static int UncheckDisk(Form activeManager)
		{
			return activeManager.Top;
		}
	}
}
