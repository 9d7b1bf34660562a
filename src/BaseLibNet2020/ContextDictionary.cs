using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ContextDictionary
	{
		/// <summary>
		/// Right padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Right;
		}
	}
}
