namespace BaseLibNet2020
{
	internal sealed class SolutionManager
	{
		/// <summary>
		/// Index of the first such character, or -1 when there is none; a null string throws.
		/// </summary>
		internal static int UncheckDisk(string activeManager, char nameHeader)
		{
			return activeManager.IndexOf(nameHeader);
		}
	}
}
