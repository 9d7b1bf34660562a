namespace BaseLibNet2020
{
	internal sealed class DatabaseResolver
	{
		/// <summary>
		/// The first index of the value at or after the start index, or -1; a start outside the text throws.
		/// </summary>
		internal static int UncheckDisk(string activeManager, string nameHeader, int messageToken)
		{
			return activeManager.IndexOf(nameHeader, messageToken);
		}
	}
}
