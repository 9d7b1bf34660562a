namespace BaseLibNet2020
{
	internal sealed class DeviceType
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly object activeManager;
	}
}
