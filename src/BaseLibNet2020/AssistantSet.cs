namespace BaseLibNet2020
{
	internal sealed class AssistantSet
	{
		/// <summary>
		/// Shows the text as an error of the application.
		/// </summary>
		internal static void UncheckDisk(string activeManager, string nameHeader)
		{
			DevExpress.Forms.Message.ShowError(activeManager, nameHeader);
		}
	}
}
