// Stand-in for the DevExpress WinForms suite: XtraLayout.LayoutControl, built on the Windows Forms
// Panel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraLayout
{
	public partial class LayoutControl : Panel
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}
}
