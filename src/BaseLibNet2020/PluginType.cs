namespace BaseLibNet2020
{
	internal sealed class PluginType
	{
		/// <summary>
		/// The nearest double.
		/// </summary>
		internal static double UncheckDisk(decimal activeManager)
		{
			return decimal.ToDouble(activeManager);
		}
	}
}
