namespace BaseLibNet2020
{
	internal sealed class PartitionToken
	{
		/// <summary>
		/// Ordinal equality of two strings; two nulls are equal, a null and a text are not.
		/// </summary>
		internal static bool UncheckDisk(string activeManager, string nameHeader)
		{
			return activeManager == nameHeader;
		}
	}
}
