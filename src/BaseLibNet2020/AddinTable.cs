namespace BaseLibNet2020
{
	internal sealed class AddinTable
	{
		/// <summary>
		/// Sets the value, so HasValue becomes true.
		/// </summary>
		internal static void UncheckDisk(ref int? activeManager, int nameHeader)
		{
			activeManager = nameHeader;
		}
	}
}
