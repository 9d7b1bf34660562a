using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class OptionsScope
	{
		/// <summary>
		/// Left padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Left;
		}
	}
}
