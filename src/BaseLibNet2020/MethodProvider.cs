using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MethodProvider
	{
		/// <summary>
		/// Closes and releases the form.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			activeManager.Dispose();
		}
	}
}
