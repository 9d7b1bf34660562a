using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class FileEditor
	{
		/// <summary>
		/// Whether the form shows in the task bar.
		/// </summary>
		internal static void BuildQueue(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.ShowInTaskbar = nameHeader;
		}
		/// <summary>
		/// Whether the form shows in the task bar.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.ShowInTaskbar = nameHeader;
		}
	}
}
