namespace BaseLibNet2020
{
	internal sealed class NetworkCollection
	{
		/// <summary>
		/// The four texts joined; a null counts as empty.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader, string messageToken, string nodeHeader)
		{
			return string.Concat(activeManager, nameHeader, messageToken, nodeHeader);
		}
	}
}
