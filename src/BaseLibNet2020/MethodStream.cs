using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MethodStream
	{
		/// <summary>
		/// The control's padding, as a copy.
		/// </summary>
		internal static Padding UncheckDisk(Control activeManager)
		{
			return activeManager.Padding;
		}
	}
}
