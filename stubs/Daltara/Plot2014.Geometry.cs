// Stand-in for the maker's Plot2014 library, part 1: the geometry (Point2d, Point3d, Angle,
// Transform2d, Transform3d, DRect, Polyg2d, Polyg3d, Plane, Circle). Plain working code.
// Transforms use row vectors: A.transformOf(B) and A.postMultiplyBy(B) apply A, then B.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Plot2014
{
	public partial class Point2d
	{
		public double x, y;
		public Point2d(double x, double y) { this.x = x; this.y = y; }
		public static Point2d operator +(Point2d a, Point2d b) { return new Point2d(a.x + b.x, a.y + b.y); }
	}

	/// <summary>A point; NaN coordinates make the null point.</summary>
	public partial class Point3d
	{
		public double x = double.NaN, y = double.NaN, z = double.NaN;
		public Point3d() { }
		public Point3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
		public Point3d(Point3d p) : this(p.x, p.y, p.z) { }
		public Point3d(Point2d p, double z) : this(p.x, p.y, z) { }
		public bool isNull() { return double.IsNaN(x) || double.IsNaN(y) || double.IsNaN(z); }
		/// <summary>Azimuth in the XY plane and angle from the Z axis: (0,0,1) gives 0 and 0.</summary>
		public void getAngles(ref Angle azimuth, ref Angle fromZ)
		{
			double len = Math.Sqrt(x * x + y * y + z * z);
			azimuth = new Angle(Math.Atan2(y, x), Angle.Rad);
			fromZ = new Angle(len == 0 ? 0 : Math.Acos(z / len), Angle.Rad);
		}
		public static Point3d operator -(Point3d a) { return new Point3d(-a.x, -a.y, -a.z); }
		public static Point3d operator +(Point3d a, Point3d b) { return new Point3d(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Point3d operator /(Point3d a, double d) { return new Point3d(a.x / d, a.y / d, a.z / d); }
	}

	public partial class Angle
	{
		public const int Rad = 0, Deg = 1;
		public readonly double rad;
		public Angle(double value, int unit) { rad = unit == Deg ? value * Math.PI / 180 : value; }
		public static Angle operator +(Angle a, Angle b) { return new Angle(a.rad + b.rad, Rad); }
	}

	/// <summary>2D affine transform, row vector: (x, y, 1) * m.</summary>
	public partial class Transform2d
	{
		internal double[,] m = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
		public Transform2d() { }
		public static Transform2d translation(double dx, double dy) { var t = new Transform2d(); t.m[2, 0] = dx; t.m[2, 1] = dy; return t; }
		public static Transform2d scale(double s) { var t = new Transform2d(); t.m[0, 0] = s; t.m[1, 1] = s; return t; }
		/// <summary>This transform, then <paramref name="next"/>.</summary>
		public Transform2d postMultiplyBy(Transform2d next) { return new Transform2d { m = Matrix.Mul(m, next.m) }; }
		/// <summary>Fits <paramref name="extents"/> into <paramref name="view"/>: its larger side
		/// (both sides with keepRatio false) becomes <paramref name="size"/> less the margins, centred.</summary>
		public static Transform2d zoomExtents(DRect extents, DRect view, double size, bool keepRatio, double marginX, double marginY)
		{
			double w = extents.x2 - extents.x1, h = extents.y2 - extents.y1;
			double sx = w > 0 ? (size - 2 * marginX) / w : 1, sy = h > 0 ? (size - 2 * marginY) / h : 1;
			if (keepRatio) sx = sy = w <= 0 && h <= 0 ? 1 : Math.Min(w > 0 ? sx : sy, h > 0 ? sy : sx);
			var t = new Transform2d();
			t.m[0, 0] = sx; t.m[1, 1] = sy;
			t.m[2, 0] = (view.x1 + view.x2) / 2 - sx * (extents.x1 + extents.x2) / 2;
			t.m[2, 1] = (view.y1 + view.y2) / 2 - sy * (extents.y1 + extents.y2) / 2;
			return t;
		}
	}

	/// <summary>3D affine transform, row vector: (x, y, z, 1) * m.</summary>
	public partial class Transform3d
	{
		internal double[,] m = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
		public Transform3d() { }
		public Transform3d(Transform3d t) { m = (double[,])t.m.Clone(); }
		public Transform3d(Transform2d t)
		{
			m[0, 0] = t.m[0, 0]; m[0, 1] = t.m[0, 1]; m[1, 0] = t.m[1, 0]; m[1, 1] = t.m[1, 1];
			m[3, 0] = t.m[2, 0]; m[3, 1] = t.m[2, 1];
		}
		public static Transform3d translation(Point3d d) { var t = new Transform3d(); t.m[3, 0] = d.x; t.m[3, 1] = d.y; t.m[3, 2] = d.z; return t; }
		public static Transform3d rotationZ(Angle a) { return Rotation(a, 0, 1); }
		public static Transform3d rotationX(Angle a) { return Rotation(a, 1, 2); }
		static Transform3d Rotation(Angle a, int i, int j)
		{
			var t = new Transform3d();
			t.m[i, i] = t.m[j, j] = Math.Cos(a.rad);
			t.m[i, j] = Math.Sin(a.rad); t.m[j, i] = -Math.Sin(a.rad);
			return t;
		}
		/// <summary>Turns the view so that <paramref name="p"/> is seen from above.</summary>
		public static Transform3d viewFrom(Point3d p)
		{
			Angle a = null, c = null;
			p.getAngles(ref a, ref c);
			return rotationZ(a).transformOf(rotationX(c));
		}
		/// <summary>This transform, then <paramref name="next"/>.</summary>
		public Transform3d transformOf(Transform3d next) { return new Transform3d { m = Matrix.Mul(m, next.m) }; }
		public Point3d transform(Point3d p)
		{
			return new Point3d(p.x * m[0, 0] + p.y * m[1, 0] + p.z * m[2, 0] + m[3, 0],
							   p.x * m[0, 1] + p.y * m[1, 1] + p.z * m[2, 1] + m[3, 1],
							   p.x * m[0, 2] + p.y * m[1, 2] + p.z * m[2, 2] + m[3, 2]);
		}
		public Transform3d inverse() { return new Transform3d { m = Matrix.Inverse(m) }; }
		/// <summary>Length that a unit length in the XY plane takes.</summary>
		public double scale() { return Math.Sqrt(Math.Abs(m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0])); }
	}

	static class Matrix
	{
		internal static double[,] Mul(double[,] a, double[,] b)
		{
			int n = a.GetLength(0);
			var r = new double[n, n];
			for (int i = 0; i < n; i++)
				for (int j = 0; j < n; j++)
					for (int k = 0; k < n; k++)
						r[i, j] += a[i, k] * b[k, j];
			return r;
		}
		/// <summary>Gauss-Jordan inverse; a singular matrix gives NaN entries.</summary>
		internal static double[,] Inverse(double[,] a)
		{
			int n = a.GetLength(0);
			var w = (double[,])a.Clone();
			var r = new double[n, n];
			for (int i = 0; i < n; i++) r[i, i] = 1;
			for (int c = 0; c < n; c++)
			{
				int p = c;
				for (int i = c + 1; i < n; i++) if (Math.Abs(w[i, c]) > Math.Abs(w[p, c])) p = i;
				for (int j = 0; j < n; j++) { double t = w[c, j]; w[c, j] = w[p, j]; w[p, j] = t; t = r[c, j]; r[c, j] = r[p, j]; r[p, j] = t; }
				double d = w[c, c];
				for (int j = 0; j < n; j++) { w[c, j] /= d; r[c, j] /= d; }
				for (int i = 0; i < n; i++)
					if (i != c)
					{
						double f = w[i, c];
						for (int j = 0; j < n; j++) { w[i, j] -= f * w[c, j]; r[i, j] -= f * r[c, j]; }
					}
			}
			return r;
		}
	}

	/// <summary>Rectangle by its corners; the empty rectangle has NaN corners.</summary>
	public partial class DRect
	{
		public double x1 = double.NaN, y1 = double.NaN, x2 = double.NaN, y2 = double.NaN;
		public DRect() { }
		public DRect(double xa, double ya, double xb, double yb)
		{
			x1 = Math.Min(xa, xb); y1 = Math.Min(ya, yb); x2 = Math.Max(xa, xb); y2 = Math.Max(ya, yb);
		}
		public DRect(Point2d a, Point2d b) : this(a.x, a.y, b.x, b.y) { }
		bool isEmpty { get { return double.IsNaN(x1); } }
		public DRect union(DRect r)
		{
			if (r == null || r.isEmpty) return isEmpty ? new DRect() : new DRect(x1, y1, x2, y2);
			if (isEmpty) return new DRect(r.x1, r.y1, r.x2, r.y2);
			return new DRect(Math.Min(x1, r.x1), Math.Min(y1, r.y1), Math.Max(x2, r.x2), Math.Max(y2, r.y2));
		}
		public bool containsPoint(Point2d p) { return p.x >= x1 && p.x <= x2 && p.y >= y1 && p.y <= y2; }
		public bool intersects(DRect r) { return r.x1 <= x2 && r.x2 >= x1 && r.y1 <= y2 && r.y2 >= y1; }
	}

	public partial class Polyg2d : IEnumerable<Point2d>
	{
		readonly List<Point2d> points = new List<Point2d>();
		public void Add(Point2d p) { points.Add(p); }
		public DRect bounds()
		{
			return points.Aggregate(new DRect(), (r, p) => r.union(new DRect(p, p)));
		}
		/// <summary>Even-odd rule.</summary>
		public bool containsPoint(Point2d p)
		{
			bool inside = false;
			for (int i = 0, j = points.Count - 1; i < points.Count; j = i++)
			{
				Point2d a = points[i], b = points[j];
				if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
					inside = !inside;
			}
			return inside;
		}
		public IEnumerator<Point2d> GetEnumerator() { return points.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public partial class Polyg3d : IEnumerable<Point3d>
	{
		readonly List<Point3d> points = new List<Point3d>();
		public bool filled;
		public Polyg3d() { }
		/// <summary>The circle's vertices at height <paramref name="z"/>.</summary>
		public Polyg3d(Circle c, double z)
		{
			for (int i = 0; i < c.segments; i++)
			{
				double a = 2 * Math.PI * i / c.segments;
				Add(new Point3d(c.center.x + c.radius * Math.Cos(a), c.center.y + c.radius * Math.Sin(a), z));
			}
		}
		public int Count { get { return points.Count; } }
		public void Add(Point3d p) { points.Add(p); }
		/// <summary>The plane of the polygon, or null when its points are all on one line.</summary>
		public Plane plane()
		{
			for (int i = 1; i < points.Count; i++)
				for (int j = i + 1; j < points.Count; j++)
				{
					Point3d a = points[0], b = points[i], c = points[j];
					double ux = b.x - a.x, uy = b.y - a.y, uz = b.z - a.z, vx = c.x - a.x, vy = c.y - a.y, vz = c.z - a.z;
					var n = new Point3d(uy * vz - uz * vy, uz * vx - ux * vz, ux * vy - uy * vx);
					if (Math.Abs(n.x) + Math.Abs(n.y) + Math.Abs(n.z) > 1e-12)
						return new Plane(a, n);
				}
			return null;
		}
		/// <summary>Projection on the XY plane.</summary>
		public Polyg2d projection()
		{
			var r = new Polyg2d();
			foreach (Point3d p in points) r.Add(new Point2d(p.x, p.y));
			return r;
		}
		public IEnumerator<Point3d> GetEnumerator() { return points.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public partial class Plane
	{
		readonly Point3d origin, normal;
		public Plane(Point3d origin, Point3d normal) { this.origin = origin; this.normal = normal; }
		/// <summary>The plane's point above (x, y); the null point when the plane is vertical.</summary>
		public Point3d pointAt(Point2d p)
		{
			if (Math.Abs(normal.z) < 1e-12) return new Point3d();
			double z = origin.z - (normal.x * (p.x - origin.x) + normal.y * (p.y - origin.y)) / normal.z;
			return new Point3d(p.x, p.y, z);
		}
	}

	public partial class Circle
	{
		public Point2d center;
		public double radius;
		public int segments;
		public Circle(Point2d center, double radius, int segments) { this.center = center; this.radius = radius; this.segments = segments; }
	}
}
