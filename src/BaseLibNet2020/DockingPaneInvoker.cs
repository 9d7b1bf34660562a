namespace BaseLibNet2020
{
	internal sealed class DockingPaneInvoker
	{
		/// <summary>
		/// The format with {0} filled by the value; a null format or a bad placeholder throws.
		/// </summary>
		internal static string UncheckDisk(string activeManager, object nameHeader)
		{
			return string.Format(activeManager, nameHeader);
		}
	}
}
