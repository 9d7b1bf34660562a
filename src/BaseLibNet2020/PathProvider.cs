namespace BaseLibNet2020
{
	internal sealed class PathProvider
	{
		/// <summary>
		/// Ordinal search; a null text to find throws.
		/// </summary>
		internal static bool UncheckDisk(string activeManager, string nameHeader)
		{
			return activeManager.Contains(nameHeader);
		}
	}
}
