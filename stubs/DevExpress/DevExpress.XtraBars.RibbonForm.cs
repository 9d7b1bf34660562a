// Stand-in for the DevExpress WinForms suite: XtraBars.Ribbon.RibbonForm, a plain Windows Forms form.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
	/// <summary>
	/// The form that hosts a ribbon; here a plain form.
	/// </summary>
	public partial class RibbonForm : Form
	{
	}
}
