namespace BaseLibNet2020
{
	internal sealed class PaneContext
	{
		/// <summary>
		/// The control's text.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Control activeManager, string nameHeader)
		{
			activeManager.Text = nameHeader;
		}
	}
}
