using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ImageSerializer
	{
		/// <summary>
		/// Adds the control as a child.
		/// </summary>
		internal static void UncheckDisk(Control.ControlCollection activeManager, Control nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
