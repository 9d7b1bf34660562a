// Stand-in for the DevExpress WinForms suite: Utils.Drawing (GraphicsCache, GraphicsInfo, ObjectInfoArgs,
// ObjectPainter, HeaderObjectInfoArgs, DrawElementInfo and its collection, the glyph element) and the
// drawing members of Utils.AppearanceObject; plain GDI+ drawing and measuring.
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
		public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) => Graphics.DrawString(text, font, brush, rect, format);
		public void DrawImage(Image image, Rectangle rect) => Graphics.DrawImage(image, rect);

		public void Dispose()
		{
			foreach (var brush in brushes.Values) brush.Dispose();
			brushes.Clear();
		}
	}

	public partial class ObjectInfoArgs
	{
		public Rectangle Bounds { get; set; }

		public GraphicsCache Cache { get; set; }
	}

	/// <summary>
	/// A Graphics to measure with: the one given, or one made for the screen until released.
	/// </summary>
	public partial class GraphicsInfo
	{
		Graphics own;

		public Graphics Graphics { get; private set; }
		public GraphicsCache Cache { get; private set; }

		public void AddGraphics(Graphics graphics)
		{
			if (graphics == null) graphics = own = Graphics.FromHwnd(IntPtr.Zero);
			Graphics = graphics;
			Cache = new GraphicsCache(graphics);
		}

		public void ReleaseGraphics()
		{
			Cache?.Dispose();
			own?.Dispose();
			own = null;
			Graphics = null;
			Cache = null;
		}
	}

	/// <summary>
	/// A column header to draw or measure: its caption, the caption's bounds, its appearance and
	/// the elements (glyph, filter button) drawn beside the caption.
	/// </summary>
	public partial class HeaderObjectInfoArgs : ObjectInfoArgs
	{
		public string Caption { get; set; }
		public Rectangle CaptionRect { get; set; }
		public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
		public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();

		public void SetAppearance(AppearanceObject appearance)
		{
			Appearance = appearance;
		}
	}

	/// <summary>One element beside a caption: its painter, its own arguments and its side.</summary>
	public partial class DrawElementInfo
	{
		public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs args, StringAlignment alignment)
		{
			ElementPainter = painter;
			ElementInfo = args;
			Alignment = alignment;
		}

		public ObjectPainter ElementPainter { get; }
		public ObjectInfoArgs ElementInfo { get; }
		public StringAlignment Alignment { get; }
	}

	public partial class DrawElementInfoCollection : List<DrawElementInfo>
	{
		public DrawElementInfo Add(ObjectPainter painter, ObjectInfoArgs args)
		{
			DrawElementInfo info = new DrawElementInfo(painter, args, StringAlignment.Far);
			Add(info);
			return info;
		}

		/// <summary>
		/// The elements side by side: their widths added, the tallest height.
		/// </summary>
		public Size CalcMinSize(Graphics graphics, ref bool canDrawMore)
		{
			Size size = Size.Empty;
			foreach (DrawElementInfo info in this)
			{
				Size one = info.ElementPainter.CalcObjectMinBounds(info.ElementInfo).Size;
				size.Width += one.Width;
				size.Height = Math.Max(size.Height, one.Height);
			}
			return size;
		}
	}

	/// <summary>An image from a list (by index) or given directly; none takes no room.</summary>
	public partial class GlyphElementInfoArgs : ObjectInfoArgs
	{
		public GlyphElementInfoArgs(object images, int imageIndex, Image image)
		{
			Image = image ?? ((images as System.Windows.Forms.ImageList)?.Images.Count > imageIndex && imageIndex >= 0 ? ((System.Windows.Forms.ImageList)images).Images[imageIndex] : null);
		}

		public Image Image { get; }
	}

	public partial class GlyphElementPainter : ObjectPainter
	{
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e)
		{
			Image image = ((GlyphElementInfoArgs)e).Image;
			return image == null ? Rectangle.Empty : new Rectangle(Point.Empty, image.Size);
		}

		public override void DrawObject(ObjectInfoArgs e, GraphicsCache cache)
		{
			Image image = ((GlyphElementInfoArgs)e).Image;
			if (image != null) cache.Graphics.DrawImage(image, e.Bounds.Location);
		}
	}

	/// <summary>Draws one kind of element; the static helpers hand the work to the given painter.</summary>
	public abstract partial class ObjectPainter
	{
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => client;

		/// <summary>The smallest bounds the element can be drawn in.</summary>
		public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => Rectangle.Empty;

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

		/// <summary>The size of the text in the appearance's font, wrapped at the width.</summary>
		public SizeF CalcTextSize(GraphicsCache cache, string text, int width)
		{
			return cache.Graphics.MeasureString(text ?? string.Empty, Font, Math.Max(1, width));
		}

		/// <summary>Draws the text in the bounds with the appearance's font, colour and horizontal alignment, centred vertically.</summary>
		public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
		{
			using (var format = GetStringFormat())
				cache.Graphics.DrawString(text, Font, GetForeBrush(cache), bounds, format);
		}

		public Brush GetForeBrush(GraphicsCache cache) => cache.GetSolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);

		/// <summary>The horizontal alignment of TextOptions, centred vertically.</summary>
		public StringFormat GetStringFormat()
		{
			return new StringFormat
			{
				LineAlignment = StringAlignment.Center,
				Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center
					: TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near
			};
		}
	}
}
