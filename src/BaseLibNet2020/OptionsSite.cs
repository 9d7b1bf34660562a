namespace BaseLibNet2020
{
	internal sealed class OptionsSite
	{
		/// <summary>
		/// True when a value is set.
		/// </summary>
		internal static bool UncheckDisk(ref double? activeManager)
		{
			return activeManager.HasValue;
		}
	}
}
