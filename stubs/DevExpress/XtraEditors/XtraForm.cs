// Stand-in for the DevExpress WinForms suite: XtraEditors.XtraForm and FormIconOptions, built on
// Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Form with icon options.
	/// </summary>
	public partial class XtraForm : Form
	{
		public XtraForm()
		{
			IconOptions = new FormIconOptions(this);
		}

		public FormIconOptions IconOptions { get; }
	}

	public partial class FormIconOptions
	{
		readonly Form form;

		public FormIconOptions(Form form)
		{
			this.form = form;
		}

		public bool ShowIcon
		{
			get { return form.ShowIcon; }
			set { form.ShowIcon = value; }
		}
	}
}
