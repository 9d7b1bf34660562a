namespace BaseLibNet2020
{
	internal sealed class AspectProvider
	{
		/// <summary>
		/// Where the text first holds the part, or -1; a null part throws.
		/// </summary>
		internal static int UncheckDisk(string activeManager, string nameHeader)
		{
			return activeManager.IndexOf(nameHeader);
		}
	}
}
