using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class Store
	{
		/// <summary>
		/// The edges of its parent that the control keeps its distance to.
		/// </summary>
		internal static AnchorStyles UncheckDisk(Control activeManager)
		{
			return activeManager.Anchor;
		}
	}
}
