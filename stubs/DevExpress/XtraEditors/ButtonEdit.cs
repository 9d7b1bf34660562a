// Stand-in for the DevExpress WinForms suite: XtraEditors.ButtonEdit, built on Windows Forms.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Text editor with editor buttons; the base of the spin and date editors.
	/// </summary>
	public partial class ButtonEdit : TextEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemButtonEdit();
		}

		public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
	}
}
