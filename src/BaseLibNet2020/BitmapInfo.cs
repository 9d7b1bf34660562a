namespace BaseLibNet2020
{
	internal sealed class BitmapInfo
	{
		/// <summary>
		/// The three texts joined; a null counts as empty.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader, string messageToken)
		{
			return string.Concat(activeManager, nameHeader, messageToken);
		}
	}
}
