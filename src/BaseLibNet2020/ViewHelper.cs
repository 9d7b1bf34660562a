namespace BaseLibNet2020
{
	internal sealed class ViewHelper
	{
		/// <summary>
		/// Unboxes; null or any non-decimal value throws.
		/// </summary>
		internal static decimal UncheckDisk(object activeManager)
		{
			return (decimal)activeManager;
		}
	}
}
