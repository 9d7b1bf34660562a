using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StubEventArgs
	{
		/// <summary>
		/// Suspends the control's layout until it is resumed.
		/// </summary>
		internal static void UncheckDisk(Control activeManager)
		{
			activeManager.SuspendLayout();
		}
	}
}
