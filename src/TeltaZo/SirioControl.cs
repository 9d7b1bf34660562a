/*
 * Returns the Name property of the given Windows Forms control.
 */
using System.Windows.Forms;

namespace TeltaZo
{
	public static class SirioControl
	{
		public static string GetControlName(Control control)
		{
			return control.Name;
		}
	}
}
