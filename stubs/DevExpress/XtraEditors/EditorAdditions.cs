// Stand-in for the DevExpress WinForms suite: the members of XtraEditors.BaseEdit, ButtonEdit,
// CheckEdit and their repository items that the colour editor and the radio button use
// (border styles, fixed height, appearance back colour, editor button click, radio style),
// built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class BaseEdit
	{
		public BorderStyles BorderStyle { get; set; }

		public DevExpress.Utils.DefaultBoolean AllowHtmlTextInToolTip { get; set; }

		/// <summary>
		/// The least height that shows a line of text in the editor's font.
		/// </summary>
		public virtual int CalcMinHeight()
		{
			return Font.Height + 6;
		}

		/// <summary>
		/// With AutoHeight the editor takes its least height; called when the font changes.
		/// </summary>
		protected virtual void UpdateFixedHeight()
		{
			if (Properties.AutoHeight)
				Height = CalcMinHeight();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateFixedHeight();
		}

		/// <summary>
		/// The background shows the appearance's back colour when it is to be used.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			AppearanceObject appearance = Properties.Appearance;
			if (!appearance.Options.UseBackColor || appearance.BackColor.IsEmpty) {
				base.OnPaintBackground(e);
				return;
			}
			using (Brush brush = new SolidBrush(appearance.BackColor))
				e.Graphics.FillRectangle(brush, ClientRectangle);
		}
	}

	public partial class ButtonEdit
	{
		readonly Button editorButton = new Button();

		/// <summary>
		/// The editor button sits at the right of the box; pressing it raises ButtonClick.
		/// </summary>
		public ButtonEdit()
		{
			editorButton.Text = "…";
			editorButton.Dock = DockStyle.Right;
			editorButton.Width = 20;
			editorButton.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
			Controls.Add(editorButton);
		}

		public event ButtonPressedEventHandler ButtonClick;
	}

	public partial class CheckEdit
	{
		public bool Checked
		{
			get { return EditValue is bool && (bool)EditValue; }
			set { EditValue = value; }
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum CheckBoxStyle { Default, CheckBox, Radio }

	public enum CheckStyles { Standard, Radio }

	public enum EditValueChangedFiringMode { Default, Buffered }

	public partial class CheckBoxOptions
	{
		public CheckBoxStyle Style { get; set; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public partial class ButtonPressedEventArgs : EventArgs
	{
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItem
	{
		bool autoHeight = true;

		/// <summary>
		/// Whether the editor's height follows its font.
		/// </summary>
		public bool AutoHeight
		{
			get { return autoHeight; }
			set { autoHeight = value; OnPropertiesChanged(); }
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();

		public BorderStyles BorderStyle { get; set; }
	}

	public partial class RepositoryItemButtonEdit
	{
		public BorderStyles ButtonsStyle { get; set; }
	}

	public partial class RepositoryItemCheckEdit
	{
		public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
		public DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; }
		public DevExpress.Utils.HorzAlignment GlyphAlignment { get; set; }

		public CheckStyles CheckStyle { get; set; }
		public int RadioGroupIndex { get; set; } = -1;
	}
}
