using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ContextList
	{
		/// <summary>
		/// Top plus bottom padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Vertical;
		}
	}
}
