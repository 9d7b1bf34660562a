// Stand-in for the DevExpress WinForms suite: XtraEditors.XtraForm, a plain Windows Forms Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public partial class XtraForm : Form
	{
	}
}
