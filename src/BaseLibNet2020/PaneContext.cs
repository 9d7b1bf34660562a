using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class PaneContext
	{
		/// <summary>
		/// The caption's text.
		/// </summary>
		internal static void UncheckDisk(BarCaption activeManager, string nameHeader)
		{
			activeManager.Text = nameHeader;
		}
		/// <summary>
		/// The control's text.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Control activeManager, string nameHeader)
		{
			activeManager.Text = nameHeader;
		}
	}
}
