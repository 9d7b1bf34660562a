using System.Windows.Forms;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ServerResolver
	{
		/// <summary>
		/// Null when the control is not a bar caption.
		/// </summary>
		internal static BarCaption UncheckDisk(Control activeManager)
		{
			return activeManager as BarCaption;
		}
	}
}
