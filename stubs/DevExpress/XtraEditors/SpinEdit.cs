// Stand-in for the DevExpress WinForms suite: XtraEditors.SpinEdit, built on Windows Forms.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Number editor: typed text becomes a decimal kept within MinValue and MaxValue while
	/// MinValue is below MaxValue.
	/// </summary>
	public partial class SpinEdit : ButtonEdit
	{
		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemSpinEdit();
		}

		public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

		/// <summary>
		/// Empty text gives DBNull; text that is not a number leaves the value as it was.
		/// </summary>
		protected override object ParseEditingText(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return DBNull.Value;
			decimal d;
			if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return EditValue;
			return Limit(d);
		}

		decimal Limit(decimal d)
		{
			if (Properties.MinValue >= Properties.MaxValue) return d;
			return Math.Min(Math.Max(d, Properties.MinValue), Properties.MaxValue);
		}

		/// <summary>
		/// A new range brings a number outside it to the nearest limit.
		/// </summary>
		protected internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if (EditValue == null || EditValue is DBNull) return;
			decimal d = Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
			if (Limit(d) != d) EditValue = Limit(d);
		}
	}
}
