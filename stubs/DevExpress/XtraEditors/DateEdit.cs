// Stand-in for the DevExpress WinForms suite: XtraEditors.DateEdit, built on Windows Forms.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Date editor: shows the date in the short date format and takes typed dates.
	/// </summary>
	public partial class DateEdit : ButtonEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemDateEdit();
		}

		public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

		/// <summary>
		/// Empty text gives null; text that is not a date leaves the value as it was.
		/// </summary>
		protected override object ParseEditingText(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return null;
			DateTime d;
			return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : EditValue;
		}

		protected override string FormatEditValue(object value)
		{
			return value is DateTime ? ((DateTime)value).ToString("d", CultureInfo.CurrentCulture) : base.FormatEditValue(value);
		}
	}
}
