namespace BaseLibNet2020
{
	internal sealed class FunctionSerializer
	{
		/// <summary>
		/// Sets the value, so HasValue becomes true.
		/// </summary>
		internal static void UncheckDisk(ref double? activeManager, double nameHeader)
		{
			activeManager = nameHeader;
		}
	}
}
