namespace BaseLibNet2020
{
	internal sealed class CommandContext
	{
		/// <summary>
		/// Takes the part of the string from the start index for the given length; a range outside the string throws.
		/// </summary>
		internal static string UncheckDisk(string activeManager, int nameHeader, int messageToken)
		{
			return activeManager.Substring(nameHeader, messageToken);
		}
	}
}
