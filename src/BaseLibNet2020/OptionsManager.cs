namespace BaseLibNet2020
{
	internal sealed class OptionsManager
	{
		/// <summary>
		/// Unboxes; null or any non-float value throws.
		/// </summary>
		internal static float UncheckDisk(object activeManager)
		{
			return (float)activeManager;
		}
	}
}
