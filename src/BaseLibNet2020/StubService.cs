using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StubService
	{
		/// <summary>
		/// Shows the form without waiting.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			activeManager.Show();
		}
	}
}
