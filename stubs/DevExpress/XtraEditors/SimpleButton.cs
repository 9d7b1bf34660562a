// Stand-in for the DevExpress WinForms suite: XtraEditors.SimpleButton, built on Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Push button.
	/// </summary>
	public partial class SimpleButton : Button
	{
	}
}
