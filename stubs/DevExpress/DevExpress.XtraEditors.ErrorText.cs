// Stand-in for the DevExpress WinForms suite: XtraEditors.BaseEdit's error mark (ErrorText).
namespace DevExpress.XtraEditors
{
	public partial class BaseEdit
	{
		string errorText = string.Empty;

		/// <summary>The editor's error; an empty text clears the mark.</summary>
		public string ErrorText
		{
			get { return errorText; }
			set
			{
				errorText = value ?? string.Empty;
				Invalidate();
			}
		}
	}
}
