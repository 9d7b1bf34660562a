// Stand-in for the maker's Plot2014 library, part 2: the plots (Plot with IShape, ShapeState, Face
// and ColoredVertex3d; PlotNoDraw, PlotGraphics, PlotBitmap, PlotGL). A plot maps world points
// through transf into Y-up pixels; the Do* members receive what is already transformed.
// PlotGraphics and PlotBitmap draw with GDI+; PlotNoDraw only records min/max; PlotGL is a plain
// stand-in for the OpenGL renderer: it draws with GDI+ on the Graphics it is given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Plot2014
{
	public abstract partial class Plot : IDisposable
	{
		public interface IShape
		{
			string key { get; }
			bool locked { get; }
			bool canSelect { get; }
			IEnumerable<IShape> children();
			void draw(Plot plot, ShapeState state, bool lockView);
		}
		[Flags]
		public enum ShapeState { None = 0, IsSelected = 1, IsLocked = 2 }
		/// <summary>Indices of three or four points; a negative fourth index makes a triangle.</summary>
		public class Face
		{
			public int[] vertex;
			public Face(int a, int b, int c, int d = -1) { vertex = new[] { a, b, c, d }; }
		}
		public class ColoredVertex3d
		{
			public Point3d p;
			public Color color;
			public ColoredVertex3d(Point3d p, Color color) { this.p = p; this.color = color; }
		}
		public class LineStyle
		{
			public readonly Pen pen = new Pen(Color.Black);
			public void Set(Color color, double width) { pen.Color = color; pen.Width = (float)width; }
		}

		private Transform3d transform = new Transform3d();
		public LineStyle lineStyle = new LineStyle();
		public SmoothingMode smoothingMode = SmoothingMode.Default;
		public Font font;
		/// <summary>Smallest and largest transformed point drawn so far; null points before any.</summary>
		public Point3d min = new Point3d(), max = new Point3d();

		public virtual Transform3d transf
		{
			get { return transform; }
			set { transform = value; }
		}
		public double zoom2D { get { return transf.scale(); } }
		public virtual double fullScale { get { return transf.scale(); } }
		public virtual void DoTransform(ref Point3d p) { p = transf.transform(p); }
		public virtual void ReverseTransform(ref Point3d p) { p = transf.inverse().transform(p); }
		public virtual Point3d ScreenToWorld(Point2d p) { return transf.inverse().transform(new Point3d(p, 0)); }
		public virtual double ScreenToWorld(double length) { return length / fullScale; }

		Point3d Transformed(Point3d p) { Point3d t = new Point3d(p); DoTransform(ref t); return t; }

		public void Rectangle(Point2d a, Point2d b, bool filled)
		{
			Polyg3d pol = new Polyg3d { filled = filled };
			foreach (Point3d p in new[] { new Point3d(a.x, a.y, 0), new Point3d(b.x, a.y, 0), new Point3d(b.x, b.y, 0), new Point3d(a.x, b.y, 0) })
				pol.Add(Transformed(p));
			DoPolyg(pol);
		}
		public void Circle(Point2d center, double radius, bool filled)
		{
			DoCircle(center, Transformed(new Point3d(center, 0)), radius * zoom2D, filled);
		}
		/// <summary>Faces filled in the average colour of their vertices; without colours, in the line colour.</summary>
		public virtual void PolyFace(List<Point3d> points, List<Face> faces, IEnumerable<Color> verticesColor, bool smooth = false)
		{
			List<Point3d> t = points.Select(Transformed).ToList();
			if (verticesColor == null) { DoPolyFace(t, faces, smooth); return; }
			List<Color> colors = verticesColor.ToList();
			foreach (Face f in faces)
			{
				int[] v = f.vertex.Where(i => i >= 0).ToArray();
				DoFace(v.Select(i => t[i]).ToArray(), Average(v.Select(i => colors[i])));
			}
		}
		public virtual void Draw(IEnumerable<ColoredVertex3d> coloredVertex3d)
		{
			DoFace(coloredVertex3d.Select(v => Transformed(v.p)).ToArray(), Average(coloredVertex3d.Select(v => v.color)));
		}
		public virtual void Flush() { }
		public virtual void Dispose() { }

		static Color Average(IEnumerable<Color> colors)
		{
			List<Color> c = colors.ToList();
			return c.Count == 0 ? Color.Black : Color.FromArgb((int)c.Average(x => x.A), (int)c.Average(x => x.R), (int)c.Average(x => x.G), (int)c.Average(x => x.B));
		}
		protected void Record(Point3d p)
		{
			min = min.isNull() ? new Point3d(p) : new Point3d(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
			max = max.isNull() ? new Point3d(p) : new Point3d(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
		}
		protected virtual void DoPolyg(Polyg3d pol) { foreach (Point3d p in pol) Record(p); }
		protected virtual void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
		{
			Record(new Point3d(pTarget.x - radius, pTarget.y - radius, pTarget.z));
			Record(new Point3d(pTarget.x + radius, pTarget.y + radius, pTarget.z));
		}
		protected virtual void DoPolyFace(List<Point3d> points, List<Face> faces, bool smooth = false)
		{
			foreach (Face f in faces)
				DoFace(f.vertex.Where(i => i >= 0).Select(i => points[i]).ToArray(), lineStyle.pen.Color);
		}
		protected virtual void DoFace(Point3d[] points, Color color) { foreach (Point3d p in points) Record(p); }
	}

	/// <summary>Draws nothing; records the extents of what would be drawn.</summary>
	public partial class PlotNoDraw : Plot
	{
	}

	/// <summary>Draws with GDI+ on a Graphics of the given size; plot Y points up.</summary>
	public partial class PlotGraphics : Plot
	{
		protected Graphics graphics;
		protected readonly int width, height;
		Point2d current = new Point2d(0, 0);

		public PlotGraphics(Graphics graphics, int width, int height)
		{
			this.graphics = graphics;
			this.width = width;
			this.height = height;
		}
		public Pen Pen { get { return lineStyle.pen; } }
		public void Rectangle(double x1, double y1, double x2, double y2, bool filled) { Rectangle(new Point2d(x1, y1), new Point2d(x2, y2), filled); }
		public void MoveTo(double x, double y) { current = new Point2d(x, y); }
		public void LineTo(double x, double y)
		{
			Polyg3d pol = new Polyg3d();
			pol.Add(Transformed(current));
			pol.Add(Transformed(current = new Point2d(x, y)));
			DoPolyg(pol);
		}
		Point3d Transformed(Point2d p) { Point3d t = new Point3d(p, 0); DoTransform(ref t); return t; }

		PointF[] Device(IEnumerable<Point3d> points) { return points.Select(p => new PointF((float)p.x, (float)(height - p.y))).ToArray(); }
		protected override void DoPolyg(Polyg3d pol)
		{
			base.DoPolyg(pol);
			if (graphics == null || pol.Count < 2) return;
			graphics.SmoothingMode = smoothingMode;
			PointF[] d = Device(pol);
			if (pol.filled && d.Length > 2)
				using (Brush b = new SolidBrush(Pen.Color)) graphics.FillPolygon(b, d);
			else if (d.Length == 2) graphics.DrawLine(Pen, d[0], d[1]);
			else graphics.DrawPolygon(Pen, d);
		}
		protected override void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
		{
			base.DoCircle(pSource, pTarget, radius, filled);
			if (graphics == null) return;
			graphics.SmoothingMode = smoothingMode;
			RectangleF r = new RectangleF((float)(pTarget.x - radius), (float)(height - pTarget.y - radius), (float)(2 * radius), (float)(2 * radius));
			if (filled)
				using (Brush b = new SolidBrush(Pen.Color)) graphics.FillEllipse(b, r);
			else graphics.DrawEllipse(Pen, r);
		}
		protected override void DoFace(Point3d[] points, Color color)
		{
			base.DoFace(points, color);
			if (graphics == null || points.Length < 3) return;
			graphics.SmoothingMode = smoothingMode;
			using (Brush b = new SolidBrush(color)) graphics.FillPolygon(b, Device(points));
		}
	}

	/// <summary>Draws into a bitmap, cleared to the background colour at the start.</summary>
	public partial class PlotBitmap : PlotGraphics
	{
		public PlotBitmap(Bitmap bitmap, Color background)
			: base(Graphics.FromImage(bitmap), bitmap.Width, bitmap.Height)
		{
			graphics.Clear(background);
		}
		public override void Dispose()
		{
			graphics.Dispose();
			base.Dispose();
		}
	}

	/// <summary>Stand-in for the OpenGL plot: draws with GDI+ on the Graphics given, or nowhere.</summary>
	public partial class PlotGL : PlotGraphics
	{
		private Color background;
		public bool lighting;
		public double zMin, zMax;

		public PlotGL(int width, int height, double zMin, double zMax)
			: this(null, width, height, zMin, zMax)
		{
		}
		public PlotGL(Graphics graphics, int width, int height, double zMin, double zMax)
			: base(graphics, width, height)
		{
			this.zMin = zMin;
			this.zMax = zMax;
		}
		/// <summary>Setting it clears the picture to that colour.</summary>
		public Color backgroundColor
		{
			get { return background; }
			set { background = value; if (graphics != null) graphics.Clear(value); }
		}
	}
}
