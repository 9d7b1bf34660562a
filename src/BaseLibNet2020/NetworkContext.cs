using System.Collections;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class NetworkContext
	{
		/// <summary>
		/// An enumerator over a snapshot of the controls.
		/// </summary>
		internal static IEnumerator UncheckDisk(Control.ControlCollection activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
