namespace BaseLibNet2020
{
	internal sealed class ConditionProvider
	{
		/// <summary>
		/// Ordinal equality of two strings; two nulls are equal.
		/// </summary>
		internal static bool UncheckDisk(string activeManager, string nameHeader)
		{
			return string.Equals(activeManager, nameHeader);
		}
	}
}
