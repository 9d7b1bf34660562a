// Stand-in for the DevExpress WinForms suite: XtraEditors.CheckEdit, built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Check editor hosting a CheckBox: true and false check and uncheck it, any other value shows
	/// the indeterminate state; clicking it sets the value.
	/// </summary>
	public partial class CheckEdit : BaseEdit
	{
		readonly CheckBox box = new CheckBox();
		bool showingValue;

		public CheckEdit()
		{
			box.Dock = DockStyle.Fill;
			box.CheckedChanged += BoxCheckedChanged;
			Controls.Add(box);
			Size = new Size(100, 19);
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemCheckEdit();
		}

		public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

		/// <summary>The caption shown beside the box: the settings' Caption.</summary>
		public override string Text
		{
			get { return Properties.Caption ?? string.Empty; }
			set { Properties.Caption = value; }
		}

		/// <summary>Checked is true, Unchecked false, Indeterminate a null value.</summary>
		public CheckState CheckState
		{
			get { return box.CheckState; }
			set { EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked); }
		}

		void BoxCheckedChanged(object sender, EventArgs e)
		{
			if (!showingValue) OnUserEdit(box.Checked);
		}

		protected override void OnEditValueChanged()
		{
			showingValue = true;
			try {
				box.CheckState = EditValue is bool ? ((bool)EditValue ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
			} finally {
				showingValue = false;
			}
			base.OnEditValueChanged();
		}

		protected internal override void OnPropertiesChanged()
		{
			box.AutoCheck = !Properties.ReadOnly;
			box.Text = Properties.Caption;
		}
	}
}
