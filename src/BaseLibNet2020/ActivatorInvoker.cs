using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActivatorInvoker
	{
		/// <summary>
		/// Suspends the form's layout until it is resumed.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			activeManager.SuspendLayout();
		}
	}
}
