namespace BaseLibNet2020
{
	internal sealed class NetworkInvoker
	{
		/// <summary>
		/// A new message dialog for the application.
		/// </summary>
		internal static DevExpress.Forms.Message UncheckDisk(string activeManager)
		{
			return new DevExpress.Forms.Message(activeManager);
		}
	}
}
