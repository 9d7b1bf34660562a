namespace BaseLibNet2020
{
	/// <summary>
	/// AddinStream's hidden strings under another name: the same stand-in text.
	/// </summary>
	internal sealed class StringTable
	{
		/// <summary>
		/// The stand-in text of the hidden string with the id.
		/// </summary>
		internal static string Get(int activeManager)
		{
			return AddinStream.UncheckDisk(activeManager);
		}
	}
}
