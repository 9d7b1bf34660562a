namespace BaseLibNet2020
{
	internal sealed class MemoryInfo
	{
		/// <summary>
		/// Null when the value is not a string.
		/// </summary>
		internal static string UncheckDisk(object activeManager)
		{
			return activeManager as string;
		}
	}
}
