namespace BaseLibNet2020
{
	internal sealed class MenuItemSet
	{
		/// <summary>
		/// Unboxes; null or any non-double value throws.
		/// </summary>
		internal static double UncheckDisk(object activeManager)
		{
			return (double)activeManager;
		}
	}
}
