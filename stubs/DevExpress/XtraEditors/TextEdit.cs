// Stand-in for the DevExpress WinForms suite: XtraEditors.TextEdit, built on Windows Forms.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Text editor hosting a TextBox: the box shows the edit value as text, and text typed into it
	/// becomes the edit value.
	/// </summary>
	public partial class TextEdit : BaseEdit
	{
		readonly TextBox box = new TextBox();
		bool showingValue;
		bool typing;

		public TextEdit()
		{
			box.Dock = DockStyle.Fill;
			box.TextChanged += BoxTextChanged;
			Controls.Add(box);
			Size = new Size(100, box.PreferredHeight);
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemTextEdit();
		}

		public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

		internal TextBox TextBox => box;

		/// <summary>
		/// Setting the text sets the edit value to that string.
		/// </summary>
		public override string Text
		{
			get { return box.Text; }
			set { EditValue = value; }
		}

		/// <summary>
		/// The edit value for the text in the box; a text editor takes the text itself.
		/// </summary>
		protected virtual object ParseEditingText(string text)
		{
			return text;
		}

		/// <summary>
		/// The text shown for a value; null and DBNull show as empty.
		/// </summary>
		protected virtual string FormatEditValue(object value)
		{
			return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		void BoxTextChanged(object sender, EventArgs e)
		{
			if (showingValue) return;
			typing = true;
			try {
				OnUserEdit(ParseEditingText(box.Text));
			} finally {
				typing = false;
			}
		}

		/// <summary>
		/// A value set in code is shown in the box; while the user types, the text is left as typed.
		/// </summary>
		protected override void OnEditValueChanged()
		{
			if (!typing) {
				showingValue = true;
				try {
					box.Text = FormatEditValue(EditValue);
				} finally {
					showingValue = false;
				}
			}
			base.OnEditValueChanged();
		}

		protected internal override void OnPropertiesChanged()
		{
			box.ReadOnly = Properties.ReadOnly;
			box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : short.MaxValue;
		}
	}
}
