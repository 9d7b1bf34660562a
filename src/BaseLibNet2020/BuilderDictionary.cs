using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BuilderDictionary
	{
		/// <summary>
		/// Bottom padding.
		/// </summary>
		internal static int UncheckDisk(ref Padding activeManager)
		{
			return activeManager.Bottom;
		}
	}
}
