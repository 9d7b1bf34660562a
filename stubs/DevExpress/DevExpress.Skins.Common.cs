// Stand-in for the DevExpress WinForms suite: Skins: the skin's named colours
// (SkinColors), SkinElementInfo and SkinElementPainter, and the active look and feel; the colours
// are the Windows system colours of the same names, elements are drawn plainly with GDI+.
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins
{
	/// <summary>Colours by name: a Windows system colour name ("Control", "Highlight", …) gives that colour, any other name Color.Empty.</summary>
	public partial class SkinColors
	{
		public Color GetColor(string name)
		{
			var color = Color.FromName(name);
			return color.IsKnownColor ? color : Color.Empty;
		}
	}

	public partial class Skin
	{
		public SkinColors Colors { get; } = new SkinColors();

		/// <summary>The colour a system colour has now, as a plain ARGB colour.</summary>
		public Color GetSystemColor(Color color) => Color.FromArgb(color.ToArgb());
	}

	public partial class SkinElement
	{
		public Skin Skin { get; internal set; }
	}

	public partial class SkinElementInfo : ObjectInfoArgs
	{
		public SkinElementInfo(SkinElement element) { Element = element; }

		public SkinElement Element { get; }
	}

	/// <summary>Fills the element's bounds with its back colour and frames them with its fore colour.</summary>
	public partial class SkinElementPainter : ObjectPainter
	{
		public static readonly SkinElementPainter Default = new SkinElementPainter();

		public override void DrawObject(ObjectInfoArgs e, GraphicsCache cache)
		{
			var element = ((SkinElementInfo)e).Element;
			var bounds = e.Bounds;
			cache.FillRectangle(cache.GetSolidBrush(element.Color.BackColor.IsEmpty ? SystemColors.Control : element.Color.BackColor), bounds);
			using (var pen = new Pen(element.Color.ForeColor.IsEmpty ? SystemColors.ControlDark : element.Color.ForeColor))
				cache.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
		}
	}
}

namespace DevExpress.LookAndFeel
{
	public partial class UserLookAndFeel
	{
		/// <summary>A control's look and feel follows the application's default one.</summary>
		public UserLookAndFeel ActiveLookAndFeel => Default;
	}
}
