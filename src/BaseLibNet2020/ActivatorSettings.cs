namespace BaseLibNet2020
{
	internal sealed class ActivatorSettings
	{
		/// <summary>
		/// The number as text in the current culture.
		/// </summary>
		internal static string UncheckDisk(ref int activeManager)
		{
			return activeManager.ToString();
		}
	}
}
