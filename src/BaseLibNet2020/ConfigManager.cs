namespace BaseLibNet2020
{
	internal sealed class ConfigManager
	{
		/// <summary>
		/// An empty text.
		/// </summary>
		internal static string UncheckDisk()
		{
			return string.Empty;
		}
	}
}
