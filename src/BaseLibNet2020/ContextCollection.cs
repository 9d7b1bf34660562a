namespace BaseLibNet2020
{
	internal sealed class ContextCollection
	{
		/// <summary>
		/// The text as an int; text that is not a number throws.
		/// </summary>
		internal static int UncheckDisk(string activeManager)
		{
			return int.Parse(activeManager);
		}
	}
}
