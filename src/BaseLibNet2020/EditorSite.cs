namespace BaseLibNet2020
{
	internal sealed class EditorSite
	{
		/// <summary>
		/// Calls the handler with the sender and the index.
		/// </summary>
		internal static void UncheckDisk(DevExpress.Forms.Message.ButtonPressedEventHandler activeManager, object nameHeader, int messageToken)
		{
			activeManager(nameHeader, messageToken);
		}
	}
}
