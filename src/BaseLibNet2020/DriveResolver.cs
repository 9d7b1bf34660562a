using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DriveResolver
	{
		/// <summary>
		/// Top padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Top;
		}
	}
}
