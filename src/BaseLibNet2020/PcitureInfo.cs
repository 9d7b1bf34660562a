using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PcitureInfo
	{
		/// <summary>
		/// Anchors the control to the top and to its parent's left and right edges as asked.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, bool nameHeader, bool messageToken)
		{
			activeManager.Anchor = AnchorStyles.Top | (nameHeader ? AnchorStyles.Left : AnchorStyles.None) | (messageToken ? AnchorStyles.Right : AnchorStyles.None);
		}
	}
}
