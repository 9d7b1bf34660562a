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
	}
}
