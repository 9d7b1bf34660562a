// Stand-in for the DevExpress WinForms suite: Utils.FormatInfo and FormatType, XtraEditors.Mask.MaskProperties,
// and the display format, mask and increment of XtraEditors.SpinEdit's settings, built on Windows Forms.
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>How an editor formats its value for display.</summary>
	public partial class FormatInfo
	{
		public FormatType FormatType { get; set; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	/// <summary>The edit mask of a text editor: for a numeric display format, a .NET number format.</summary>
	public partial class MaskProperties
	{
		public string EditMask { get; set; } = string.Empty;
		public bool ShowPlaceHolders { get; set; } = true;
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemTextEdit
	{
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public MaskProperties Mask { get; } = new MaskProperties();
	}

	public partial class RepositoryItemSpinEdit
	{
		/// <summary>The step of one spin.</summary>
		public decimal Increment { get; set; } = 1m;
	}
}

namespace DevExpress.XtraEditors
{
	public partial class SpinEdit
	{
		/// <summary>
		/// With a numeric display format and an edit mask, a number shows in the mask's format
		/// (mask "0.00" shows 2.5 as 2.50); anything else shows as the text editor shows it.
		/// </summary>
		protected override string FormatEditValue(object value)
		{
			if (Properties.DisplayFormat.FormatType != FormatType.Numeric || string.IsNullOrEmpty(Properties.Mask.EditMask) || value == null || value is System.DBNull)
				return base.FormatEditValue(value);
			return System.Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(Properties.Mask.EditMask, CultureInfo.CurrentCulture);
		}
	}
}
