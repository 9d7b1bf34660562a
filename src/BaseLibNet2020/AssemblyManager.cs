using System.Windows.Forms;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AssemblyManager
	{
		/// <summary>
		/// Where the mouse was, in client coordinates.
		/// </summary>
		internal static Point UncheckDisk(MouseEventArgs activeManager)
		{
			return activeManager.Location;
		}
	}
}
