namespace BaseLibNet2020
{
	internal sealed class ClientAttribute
	{
		/// <summary>
		/// True for null or empty text.
		/// </summary>
		internal static bool UncheckDisk(string activeManager)
		{
			return string.IsNullOrEmpty(activeManager);
		}
	}
}
