// Stand-in for the DevExpress WinForms suite: XtraEditors.MemoEdit, built on Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Text editor for several lines of text.
	/// </summary>
	public partial class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			TextBox.AutoSize = false;
			TextBox.Multiline = true;
			TextBox.ScrollBars = ScrollBars.Vertical;
			Size = new Size(100, 96);
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemMemoEdit();
		}

		public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

		/// <summary>
		/// Lays the box out again once it is created: Mono's TextBox takes back its single-line
		/// height when its handle is made.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			PerformLayout();
		}
	}
}
