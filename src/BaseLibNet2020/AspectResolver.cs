using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class AspectResolver
	{
		/// <summary>
		/// The child controls.
		/// </summary>
		internal static Control.ControlCollection BuildQueue(Control activeManager)
		{
			return activeManager.Controls;
		}

		/// <summary>
		/// The child controls.
		/// </summary>
		internal static Control.ControlCollection UncheckDisk(Control activeManager)
		{
			return activeManager.Controls;
		}
	}
}
