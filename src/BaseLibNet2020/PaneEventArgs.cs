namespace BaseLibNet2020
{
	internal sealed class PaneEventArgs
	{
		/// <summary>
		/// The text without leading and trailing white space; null throws.
		/// </summary>
		internal static string UncheckDisk(string activeManager)
		{
			return activeManager.Trim();
		}
	}
}
