namespace BaseLibNet2020
{
	internal sealed class ImageCollection
	{
		/// <summary>
		/// The text with every occurrence of the old value replaced (ordinal); an empty old value throws.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader, string messageToken)
		{
			return activeManager.Replace(nameHeader, messageToken);
		}
	}
}
