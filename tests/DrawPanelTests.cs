using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Plot2014;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class DrawPanelTests
	{
		/// <summary>A filled rectangle, or a filled circle round a when r is set: blue, red when selected.</summary>
		class Shape : Plot.IShape
		{
			public string key { get; set; }
			public Point2d a, b;
			public double r;
			public bool locked { get { return false; } }
			public bool canSelect { get { return true; } }
			public IEnumerable<Plot.IShape> children() { return new Plot.IShape[0]; }
			public void draw(Plot plot, Plot.ShapeState state, bool lockView)
			{
				plot.lineStyle.Set((state & Plot.ShapeState.IsSelected) != 0 ? Color.Red : Color.Blue, 1);
				if (r > 0) plot.Circle(a, r, true);
				else plot.Rectangle(a, b, true);
			}
		}

		/// <summary>A 200x200 drawing surface (the inner panel) below an optional bottom padding.</summary>
		static DrawPanel Open(Form form, bool solid, params Shape[] shapes)
		{
			var dp = new DrawPanel { useSolid = solid, Size = new Size(200, 200) };
			dp.Draw += (s, e) => { foreach (var sh in shapes) e.AddShape(sh); };
			form.ClientSize = new Size(300, 300);
			form.Controls.Add(dp);
			form.Show();
			Application.DoEvents();
			Snap(dp);
			return dp;
		}

		static Control Surface(DrawPanel dp) { return dp.Controls[0]; }

		static Bitmap Snap(DrawPanel dp)
		{
			Control panel = Surface(dp);
			var bmp = new Bitmap(panel.Width, panel.Height);
			panel.DrawToBitmap(bmp, new Rectangle(0, 0, panel.Width, panel.Height));
			return bmp;
		}

		/// <summary>Bounds, in screen pixels, of the pixels of one colour.</summary>
		static Rectangle Find(DrawPanel dp, Color c)
		{
			using (Bitmap bmp = Snap(dp))
			{
				int x1 = int.MaxValue, y1 = int.MaxValue, x2 = -1, y2 = -1;
				for (int y = 0; y < bmp.Height; y++)
					for (int x = 0; x < bmp.Width; x++)
						if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb())
						{
							x1 = Math.Min(x1, x); y1 = Math.Min(y1, y); x2 = Math.Max(x2, x); y2 = Math.Max(y2, y);
						}
				return x2 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(x1, y1, x2 + 1, y2 + 1);
			}
		}

		static void AssertNear(Rectangle expected, Rectangle actual)
		{
			Assert.True(Math.Abs(expected.Left - actual.Left) <= 1 && Math.Abs(expected.Top - actual.Top) <= 1 &&
						Math.Abs(expected.Right - actual.Right) <= 1 && Math.Abs(expected.Bottom - actual.Bottom) <= 1,
						"expected " + expected + ", got " + actual);
		}

		// Mouse input as the window system delivers it to the panel.
		const int MouseMove = 0x200, LeftDown = 0x201, LeftUp = 0x202, RightDown = 0x204, RightUp = 0x205,
			MiddleDown = 0x207, MiddleUp = 0x208, Wheel = 0x20A;

		static void Send(DrawPanel dp, int msg, int x, int y, int wParam = 0)
		{
			Control panel = Surface(dp);
			Message m = Message.Create(panel.Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | (x & 0xFFFF)));
			panel.WindowTarget.OnMessage(ref m);
			Application.DoEvents();
		}

		static void Drag(DrawPanel dp, int down, int up, int keys, int x1, int y1, int x2, int y2)
		{
			Send(dp, down, x1, y1, keys);
			Send(dp, MouseMove, (x1 + x2) / 2, (y1 + y2) / 2, keys);
			Send(dp, MouseMove, x2, y2, keys);
			Send(dp, MouseMove, x2, y2, keys);
			Send(dp, up, x2, y2);
		}

		[Fact]
		public void Draw_WhatTheHandlerDrawsAppearsOnThePanel()
		{
			using (var form = new Form())
			{
				var dp = Open(form, false);
				dp.Draw += (s, e) =>
				{
					e.plot.lineStyle.Set(Color.Red, 1);
					e.plot.Rectangle(new Point2d(10, 20), new Point2d(50, 40), true);
				};
				dp.Refresh();
				// Plot Y points up: y 20..40 is screen row 160..180.
				AssertNear(new Rectangle(10, 160, 40, 20), Find(dp, Color.Red));

				// At half the height it is drawn again: row 60..80.
				dp.Height = 100;
				Application.DoEvents();
				AssertNear(new Rectangle(10, 60, 40, 20), Find(dp, Color.Red));
			}
		}

		[Fact]
		public void AddShape_ShapesFitTheViewAtFirst()
		{
			using (var form = new Form())
			{
				var dp = Open(form, true, new Shape { key = "a", a = new Point2d(0, 0), b = new Point2d(1000, 500) });
				// 1000 x 500 fitted into 200 x 200 and centred.
				AssertNear(new Rectangle(0, 50, 200, 100), Find(dp, Color.Blue));
			}
		}

		[Fact]
		public void WheelZoomsAboutTheCursor_MiddleDragPans_ResetFits()
		{
			using (var form = new Form())
			{
				var dp = Open(form, true, new Shape { key = "a", a = new Point2d(0, 0), b = new Point2d(100, 50) });
				Rectangle fitted = Find(dp, Color.Blue);
				AssertNear(new Rectangle(0, 50, 200, 100), fitted);

				// A notch down at the lower left corner scales by 1/1.1 and keeps that corner in place.
				Send(dp, Wheel, 0, 150, -120 << 16);
				AssertNear(new Rectangle(0, 59, 182, 91), Find(dp, Color.Blue));

				Drag(dp, MiddleDown, MiddleUp, 0x10, 100, 100, 110, 70);
				AssertNear(new Rectangle(10, 29, 182, 91), Find(dp, Color.Blue));

				dp.Reset();
				AssertNear(fitted, Find(dp, Color.Blue));
			}
		}

		[Fact]
		public void RightDrag_OrbitsTheView_WhenCanRotate()
		{
			using (var form = new Form())
			{
				var dp = Open(form, true, new Shape { key = "a", a = new Point2d(0, 0), b = new Point2d(100, 100) });
				// Without canRotate the drag leaves the view as it is.
				Drag(dp, RightDown, RightUp, 2, 100, 50, 100, 150);
				AssertNear(new Rectangle(0, 0, 200, 200), Find(dp, Color.Blue));

				dp.canRotate = true;
				Send(dp, RightDown, 100, 50, 2);
				Send(dp, MouseMove, 100, 90, 2);
				// A drag down a fifth of the width turns the view 36 degrees about X: the square looks shorter.
				AssertNear(new Rectangle(0, 19, 200, 162), Find(dp, Color.Blue));
				Send(dp, RightUp, 100, 90);
			}
		}

		[Fact]
		public void ViewPoint_TurnsTheSolidViewAboutItsAxes_AndRedrawsIt()
		{
			using (var form = new Form())
			{
				var dp = Open(form, true, new Shape { key = "a", a = new Point2d(0, 0), b = new Point2d(100, 100) });
				int paints = 0;
				Surface(dp).Paint += (s, e) => paints++;
				// Seen from 45 degrees off Z above the X axis (azimuth 0): turned 45 degrees about X, the
				// square looks shorter.
				dp.viewPoint = new Point3d(1, 0, 1);
				Application.DoEvents();
				Assert.True(paints > 0);
				AssertNear(new Rectangle(0, 29, 200, 141), Find(dp, Color.Blue));
			}
		}

		static DrawPanel OpenSelectable(Form form, List<string> selected, params Shape[] shapes)
		{
			var dp = Open(form, true, shapes);
			// The surface keeps its 200 x 200 below a bottom padding of the control.
			dp.Padding = new Padding(0, 0, 0, 40);
			dp.Size = new Size(200, 240);
			dp.canSelect = true;
			dp.SelectedChanged += (s, e) => selected.AddRange(e.selected.Select(x => x.key).DefaultIfEmpty("none"));
			Application.DoEvents();
			Snap(dp);
			return dp;
		}

		// World 0..1000 shows as 0..200: a square in the lower left, a circle in the upper right.
		static Shape Square() { return new Shape { key = "square", a = new Point2d(0, 0), b = new Point2d(400, 400) }; }
		static Shape Round() { return new Shape { key = "round", a = new Point2d(800, 800), r = 200 }; }

		[Fact]
		public void Hover_HighlightsTheShape_ClickSelectsIt()
		{
			using (var form = new Form())
			{
				var selected = new List<string>();
				var dp = OpenSelectable(form, selected, Square(), Round());

				Send(dp, MouseMove, 160, 40);
				AssertNear(new Rectangle(120, 0, 80, 80), Find(dp, Color.Red));
				Send(dp, MouseMove, 100, 100);
				Assert.Equal(Rectangle.Empty, Find(dp, Color.Red));

				Send(dp, LeftDown, 40, 160, 1);
				Send(dp, LeftUp, 40, 160);
				Assert.Equal(new[] { "square" }, selected);

				// A click on nothing reports an empty selection.
				selected.Clear();
				Send(dp, LeftDown, 100, 100, 1);
				Send(dp, LeftUp, 100, 100);
				Assert.Equal(new[] { "none" }, selected);
			}
		}

		[Fact]
		public void RubberBand_SelectsTheShapesInsideIt()
		{
			using (var form = new Form())
			{
				var selected = new List<string>();
				var dp = OpenSelectable(form, selected, Square(), Round());
				// Right to left: only shapes wholly inside; the circle is only touched.
				Drag(dp, LeftDown, LeftUp, 1, 150, 205, 0, 70);
				Assert.Equal(new[] { "square" }, selected);
			}
		}

		[Fact]
		public void RubberBand_LeftToRight_SelectsEveryShapeItTouches()
		{
			using (var form = new Form())
			{
				var selected = new List<string>();
				var dp = OpenSelectable(form, selected, Square(), Round());
				Drag(dp, LeftDown, LeftUp, 1, 0, 205, 150, 70);
				Assert.Equal(new[] { "square", "round" }, selected);
			}
		}
	}
}
