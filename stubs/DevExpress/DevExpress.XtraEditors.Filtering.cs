// Stand-in for the DevExpress WinForms suite: XtraEditors.Filtering.FilterControl, the criteria editor;
// DevExpressUti names its namespace and uses none of its members.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Filtering
{
	public partial class FilterControl : Control
	{
	}
}
