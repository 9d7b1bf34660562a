using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class EmulatorQueue
	{
		/// <summary>
		/// Left plus right padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Horizontal;
		}
	}
}
