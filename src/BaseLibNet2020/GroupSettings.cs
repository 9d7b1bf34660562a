namespace BaseLibNet2020
{
	internal sealed class GroupSettings
	{
		/// <summary>
		/// Whether the character is a decimal digit.
		/// </summary>
		internal static bool UncheckDisk(char activeManager)
		{
			return char.IsDigit(activeManager);
		}
	}
}
