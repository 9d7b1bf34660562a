// Stand-in for the DevExpress WinForms suite: Utils.AppearanceObject, AppearanceOptions, TextOptions, HorzAlignment,
// VertAlignment and WordWrap, built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }

	public enum VertAlignment { Default, Top, Center, Bottom }

	public enum WordWrap { Default, Wrap, NoWrap }

	/// <summary>
	/// Font and text options of a control; a change raises Changed so the control follows it.
	/// </summary>
	public partial class AppearanceObject
	{
		Font font;

		public AppearanceObject()
		{
			TextOptions = new TextOptions(this);
		}

		public event EventHandler Changed;

		/// <summary>
		/// Without a font of its own, the appearance gives the default control font.
		/// </summary>
		public Font Font
		{
			get { return font ?? Control.DefaultFont; }
			set
			{
				if (Equals(font, value)) return;
				font = value;
				OnChanged();
			}
		}

		public TextOptions TextOptions { get; }
		public Color BackColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();

		internal void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public partial class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public partial class TextOptions
	{
		readonly AppearanceObject owner;
		HorzAlignment hAlignment;
		VertAlignment vAlignment;

		public TextOptions(AppearanceObject owner)
		{
			this.owner = owner;
		}

		public HorzAlignment HAlignment
		{
			get { return hAlignment; }
			set { hAlignment = value; owner.OnChanged(); }
		}

		public VertAlignment VAlignment
		{
			get { return vAlignment; }
			set { vAlignment = value; owner.OnChanged(); }
		}

		public WordWrap WordWrap { get; set; }
	}
}
