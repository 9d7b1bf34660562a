namespace BaseLibNet2020
{
	internal sealed class MenuEventArgs
	{
		/// <summary>
		/// Shows the text as a message of the application.
		/// </summary>
		internal static void UncheckDisk(string activeManager, string nameHeader)
		{
			DevExpress.Forms.Message.ShowMsg(activeManager, nameHeader);
		}
	}
}
