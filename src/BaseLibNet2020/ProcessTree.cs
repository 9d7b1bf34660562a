namespace BaseLibNet2020
{
	internal sealed class ProcessTree
	{
		/// <summary>
		/// Appends the part after the separator; an empty part adds nothing, and an empty text takes the part alone.
		/// </summary>
		internal static void UncheckDisk(ref string activeManager, string nameHeader, string messageToken)
		{
			activeManager = string.IsNullOrEmpty(messageToken) ? activeManager : string.IsNullOrEmpty(activeManager) ? messageToken : activeManager + nameHeader + messageToken;
		}
	}
}
