namespace BaseLibNet2020
{
	internal sealed class DeviceOptions
	{
		/// <summary>
		/// Gives the pooled instance of the text; null throws.
		/// </summary>
		internal static string UncheckDisk(string activeManager)
		{
			return string.Intern(activeManager);
		}
	}
}
