// Stand-in for the DevExpress WinForms suite: XtraEditors.PanelControl, XtraUserControl,
// GroupCaptionCustomDrawEventArgs, GroupControl and XtraEditors.Controls.BorderStyles, built on
// Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors
{
	public partial class XtraUserControl : UserControl
	{
	}

	/// <summary>
	/// Panel with an Appearance; a panel with text draws it as a caption at its top.
	/// BorderStyles.NoBorder gives no border, the other styles a single line.
	/// </summary>
	public partial class PanelControl : Panel, ISupportInitialize
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		bool loaded;

		DevExpress.XtraEditors.Controls.BorderStyles borderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

		public PanelControl()
		{
			BorderStyle = DefaultBorderStyle;
		}

		/// <summary>
		/// The border a new panel starts with.
		/// </summary>
		protected virtual DevExpress.XtraEditors.Controls.BorderStyles DefaultBorderStyle => DevExpress.XtraEditors.Controls.BorderStyles.Default;

		public AppearanceObject Appearance => appearance;
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

		public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		/// <summary>
		/// A null caption, which a derived Text may give, becomes empty: Mono cannot create a
		/// window with a null caption.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (cp.Caption == null) cp.Caption = string.Empty;
				return cp;
			}
		}

		public virtual void BeginInit()
		{
			SuspendLayout();
		}

		public virtual void EndInit()
		{
			ResumeLayout();
		}

		/// <summary>
		/// Called once, when the control is first created on its parent.
		/// </summary>
		protected virtual void OnLoaded()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (loaded) return;
			loaded = true;
			OnLoaded();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!string.IsNullOrEmpty(Text))
				RaiseCustomDrawCaption(new GroupCaptionCustomDrawEventArgs(e.Graphics, new Rectangle(0, 0, Width, appearance.Font.Height + 4), Text));
		}

		/// <summary>
		/// Draws the caption text in the appearance font.
		/// </summary>
		protected virtual void RaiseCustomDrawCaption(GroupCaptionCustomDrawEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, e.Caption, appearance.Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter);
		}
	}

	/// <summary>
	/// A panel with a caption; CalcBestSize fits its height to its caption and child controls.
	/// </summary>
	public partial class GroupControl : PanelControl
	{
		public void CalcBestSize()
		{
			int bottom = Appearance.Font.Height + 4;
			foreach (Control child in Controls)
				bottom = Math.Max(bottom, child.Bottom);
			Height = bottom + Padding.Bottom;
		}
	}

	public partial class GroupCaptionCustomDrawEventArgs : EventArgs
	{
		public GroupCaptionCustomDrawEventArgs(Graphics graphics, Rectangle bounds, string caption)
		{
			Graphics = graphics;
			Bounds = bounds;
			Caption = caption;
		}

		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public string Caption { get; }
	}
}
