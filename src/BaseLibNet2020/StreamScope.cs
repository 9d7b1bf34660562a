namespace BaseLibNet2020
{
	internal sealed class StreamScope
	{
		/// <summary>
		/// Unboxes; null or any non-bool value throws.
		/// </summary>
		internal static bool UncheckDisk(object activeManager)
		{
			return (bool)activeManager;
		}
	}
}
