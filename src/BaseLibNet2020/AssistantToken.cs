namespace BaseLibNet2020
{
	internal sealed class AssistantToken
	{
		/// <summary>
		/// The object's text; null throws.
		/// </summary>
		internal static string UncheckDisk(object activeManager)
		{
			return activeManager.ToString();
		}
	}
}
