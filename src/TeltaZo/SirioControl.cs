using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;

namespace TeltaZo
{
	public static class SirioControl
	{
		public static string GetControlName(Control control)
		{
			return control.Name;
		}

		/// <summary>
		/// Fills the bounds with the element's back colour, then draws the text inside the padding
		/// in its fore colour, centred vertically; a null element leaves the background and draws
		/// the text in the control text colour.
		/// </summary>
		public static void DrawSkinElement(SkinElement element, Font font, string text, Rectangle bounds, StringAlignment alignment, Padding padding, PaintEventArgs e)
		{
			Color fore = SystemColors.ControlText;
			if (element != null) {
				using (Brush back = new SolidBrush(element.Color.BackColor))
					e.Graphics.FillRectangle(back, bounds);
				fore = element.Color.ForeColor;
			}
			if (string.IsNullOrEmpty(text)) return;
			Rectangle textBounds = new Rectangle(bounds.Left + padding.Left, bounds.Top + padding.Top, bounds.Width - padding.Horizontal, bounds.Height - padding.Vertical);
			using (Brush brush = new SolidBrush(fore))
			using (StringFormat format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				e.Graphics.DrawString(text, font, brush, textBounds, format);
		}
	}
}
