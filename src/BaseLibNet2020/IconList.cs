namespace BaseLibNet2020
{
	internal sealed class IconList
	{
		/// <summary>
		/// True when the texts differ (ordinal).
		/// </summary>
		internal static bool UncheckDisk(string activeManager, string nameHeader)
		{
			return activeManager != nameHeader;
		}
	}
}
