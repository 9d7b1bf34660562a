// Stand-in for the DevExpress WinForms suite: XtraEditors.LabelControl, LabelAutoSizeMode,
// LabelLineOrientation and LineLocation, built on Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }

	public enum LabelLineOrientation { Default, Horizontal, Vertical }

	public enum LineLocation { Default, Top, Bottom, Left, Right, Center }

	/// <summary>
	/// Transparent label whose font and text alignment follow its Appearance; it sizes itself to
	/// its text unless AutoSizeMode is None (Vertical: to its text's height at its width).
	/// </summary>
	public partial class LabelControl : BaseStyleControl
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		LabelAutoSizeMode autoSizeMode;

		public LabelControl()
		{
			appearance.Changed += (s, e) => ApplyAppearance();
			AutoSize = true;
			BackColor = Color.Transparent;
		}

		public AppearanceObject Appearance => appearance;

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			set
			{
				autoSizeMode = value;
				AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
				FitHeight();
			}
		}

		// Vertical: the width stays and the height is that of the text wrapped at it; an empty
		// label (a separator line) keeps the height it is given.
		void FitHeight()
		{
			if (autoSizeMode == LabelAutoSizeMode.Vertical && Text.Length > 0)
				Height = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
		}

		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		public bool AllowHtmlString { get; set; }
		public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

		public string ToolTip
		{
			get { return toolTip.GetToolTip(this); }
			set { toolTip.SetToolTip(this, value); }
		}

		static readonly ToolTip toolTip = new ToolTip();

		public LabelLineOrientation LineOrientation { get; set; }
		public LineLocation LineLocation { get; set; }

		/// <summary>
		/// A visible line is drawn across the label (Horizontal) or down it (Vertical), at the side
		/// LineLocation names or through the middle.
		/// </summary>
		public bool LineVisible
		{
			get { return lineVisible; }
			set { lineVisible = value; Invalidate(); }
		}

		bool lineVisible;

		protected override void OnPaint(PaintEventArgs e)
		{
			// A view info that rewrites the text (as a link label's does) has its text drawn instead.
			string shown = ViewInfo.DisplayText;
			if (shown == Text) base.OnPaint(e);
			else TextRenderer.DrawText(e.Graphics, shown, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
			if (!lineVisible) return;
			bool vertical = LineOrientation == LabelLineOrientation.Vertical;
			int x = LineLocation == LineLocation.Left ? 0 : LineLocation == LineLocation.Right ? Width - 1 : Width / 2;
			int y = LineLocation == LineLocation.Top ? 0 : LineLocation == LineLocation.Bottom ? Height - 1 : Height / 2;
			if (vertical) e.Graphics.DrawLine(SystemPens.ControlDark, x, 0, x, Height);
			else e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
		}

		void ApplyAppearance()
		{
			Font = appearance.Font;
			int row = appearance.TextOptions.VAlignment == VertAlignment.Center ? 1 : appearance.TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 0;
			int col = appearance.TextOptions.HAlignment == HorzAlignment.Center ? 1 : appearance.TextOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
			// ContentAlignment values run TopLeft = 1 … BottomRight = 1024, one bit per cell.
			TextAlign = (ContentAlignment)(1 << (row * 4 + col));
		}
	}
}
