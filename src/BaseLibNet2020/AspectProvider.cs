namespace BaseLibNet2020
{
	internal sealed class AspectProvider
	{
		/// <summary>
		/// The first index of the value in the text, or -1 when it is absent.
		/// </summary>
		internal static int UncheckDisk(string activeManager, string nameHeader)
		{
			return activeManager.IndexOf(nameHeader);
		}
	}
}
