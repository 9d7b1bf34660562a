// Stand-in for the DevExpress WinForms suite: Utils.Drawing (GraphicsCache, ObjectInfoArgs,
// ObjectPainter) and the drawing members of Utils.AppearanceObject; plain GDI+ drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing
{
	/// <summary>Draws on one Graphics and keeps the brushes it hands out until disposed.</summary>
	public partial class GraphicsCache : IDisposable
	{
		readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

		public GraphicsCache(Graphics graphics) { Graphics = graphics; }

		public Graphics Graphics { get; }

		public Brush GetSolidBrush(Color color)
		{
			if (!brushes.TryGetValue(color, out var brush)) brushes[color] = brush = new SolidBrush(color);
			return brush;
		}

		public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);

		public void Dispose()
		{
			foreach (var brush in brushes.Values) brush.Dispose();
			brushes.Clear();
		}
	}

	public partial class ObjectInfoArgs
	{
		public Rectangle Bounds { get; set; }
	}

	/// <summary>Draws one kind of element; the static helpers hand the work to the given painter.</summary>
	public abstract partial class ObjectPainter
	{
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => client;

		public abstract void DrawObject(ObjectInfoArgs e, GraphicsCache cache);

		/// <summary>Sets and returns the element's bounds around the given client area.</summary>
		public static Rectangle CalcBoundsByClientRectangle(Graphics g, ObjectPainter painter, ObjectInfoArgs e, Rectangle client)
		{
			e.Bounds = painter.CalcBoundsByClientRectangle(e, client);
			return e.Bounds;
		}

		public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) => painter.DrawObject(e, cache);
	}
}

namespace DevExpress.Utils
{
	public partial class AppearanceObject
	{
		public Color ForeColor { get; set; }

		/// <summary>Draws the text in the bounds with the appearance's font, colour and horizontal alignment, centred vertically.</summary>
		public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
		{
			using (var format = new StringFormat { LineAlignment = StringAlignment.Center })
			{
				format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
					: TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
				cache.Graphics.DrawString(text, Font, cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor), bounds, format);
			}
		}
	}
}
