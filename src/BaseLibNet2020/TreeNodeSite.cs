using System.Windows.Forms;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class TreeNodeSite
	{
		/// <summary>
		/// Null when the control gives no localizer prefix.
		/// </summary>
		internal static ILocalizerPrefix UncheckDisk(Control activeManager)
		{
			return activeManager as ILocalizerPrefix;
		}
	}
}
