using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class Database
	{
		/// <summary>
		/// A button description with its caption and result.
		/// </summary>
		internal static DevExpress.Forms.Message.Button UncheckDisk(string activeManager, DialogResult nameHeader)
		{
			return new DevExpress.Forms.Message.Button(activeManager, nameHeader);
		}
	}
}
