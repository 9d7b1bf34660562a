// Stand-in for the DevExpress WinForms suite: XtraEditors.BaseStyleControl and the view infos of
// XtraEditors.ViewInfo (BaseStyleControlViewInfo, LabelControlViewInfo) that give the text a
// LabelControl shows and measure it with GDI+, built on Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// The base of LabelControl: a Label.
	/// </summary>
	public partial class BaseStyleControl : Label
	{
	}

	/// <summary>
	/// LabelControl's view info: made once by CreateViewInfo, which a derived label overrides.
	/// </summary>
	public partial class LabelControl
	{
		BaseStyleControlViewInfo viewInfo;

		protected BaseStyleControlViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());

		protected virtual BaseStyleControlViewInfo CreateViewInfo()
		{
			return new LabelControlViewInfo(this);
		}
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	/// <summary>
	/// What a control shows: its text, measured in the font taken from the control.
	/// </summary>
	public class BaseStyleControlViewInfo
	{
		public BaseStyleControlViewInfo(BaseStyleControl owner)
		{
			OwnerControl = owner;
			UpdatePaintAppearance();
		}

		public BaseStyleControl OwnerControl { get; }

		/// <summary>
		/// The text shown: the control's text, unless a derived view info rewrites it.
		/// </summary>
		public virtual string DisplayText => OwnerControl.Text;

		protected Font PaintFont { get; private set; }

		/// <summary>
		/// Takes the control's current font for the next measuring.
		/// </summary>
		public void UpdatePaintAppearance()
		{
			PaintFont = OwnerControl.Font;
		}

		/// <summary>
		/// The control's size that holds a text of the given size: the text plus the control's borders.
		/// </summary>
		public Size CalcSizeByTextSize(Size textSize)
		{
			return textSize + (OwnerControl.Size - OwnerControl.ClientSize);
		}
	}

	public class LabelControlViewInfo : BaseStyleControlViewInfo
	{
		public LabelControlViewInfo(BaseStyleControl owner) : base(owner)
		{
		}

		protected StringInfo StringInfo { get; set; }

		/// <summary>
		/// The text's size on one line, or wrapped at predWidth in the Vertical mode; '&amp;' marks
		/// a mnemonic only with useHotkeyPrefix.
		/// </summary>
		protected Size CalcTextSize(string text, bool useHotkeyPrefix, LabelAutoSizeMode mode, int predWidth)
		{
			TextFormatFlags flags = useHotkeyPrefix ? TextFormatFlags.Default : TextFormatFlags.NoPrefix;
			int width = int.MaxValue;
			if (mode == LabelAutoSizeMode.Vertical)
			{
				flags |= TextFormatFlags.WordBreak;
				width = predWidth;
			}
			return TextRenderer.MeasureText(text, PaintFont, new Size(width, int.MaxValue), flags);
		}
	}
}
