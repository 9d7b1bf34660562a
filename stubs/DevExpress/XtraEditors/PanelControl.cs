// Stand-in for the DevExpress WinForms suite: XtraEditors.PanelControl and
// GroupCaptionCustomDrawEventArgs, built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Panel with an Appearance; a panel with text draws it as a caption at its top.
	/// </summary>
	public partial class PanelControl : Panel, ISupportInitialize
	{
		readonly AppearanceObject appearance = new AppearanceObject();
		bool loaded;

		public AppearanceObject Appearance => appearance;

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
