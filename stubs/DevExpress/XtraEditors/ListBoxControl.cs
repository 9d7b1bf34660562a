// Stand-in for the DevExpress WinForms suite: XtraEditors.ListBoxControl and CheckedListBoxControl,
// built on the Windows Forms ListBox and CheckedListBox. The appearance is kept, not drawn.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class ListBoxControl : ListBox, ISupportInitialize
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public void BeginInit() { }
		public void EndInit() { }
	}

	public partial class CheckedListBoxControl : CheckedListBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}
}
