using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ResourceEditor
	{
		/// <summary>
		/// The surface to paint on.
		/// </summary>
		internal static Graphics UncheckDisk(PaintEventArgs activeManager)
		{
			return activeManager.Graphics;
		}
	}
}
