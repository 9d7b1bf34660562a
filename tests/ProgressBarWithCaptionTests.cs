/*
 * Checks the caption a ProgressBarWithCaption draws over its progress, and how valuePerc maps a
 * fraction onto Value. The caption test reads the real screen, so its form must be shown, on top,
 * at the screen's top-left.
 */
using System.Drawing;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class ProgressBarWithCaptionTests
	{
		/// <summary>The bar as the screen shows it: the caption is drawn on the window, after its own painting.</summary>
		static bool[] Dark(ProgressBarWithCaption bar)
		{
			// Pending paints run first, since the caption is drawn on the window after the bar
			// paints itself.
			Application.DoEvents();
			Rectangle area = bar.RectangleToScreen(bar.ClientRectangle);
			using (var bitmap = new Bitmap(area.Width, area.Height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
					graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
				bool[] dark = new bool[area.Width * area.Height];
				for (int x = 0; x < area.Width; x++)
					for (int y = 0; y < area.Height; y++)
					{
						Color c = bitmap.GetPixel(x, y);
						// A pixel is dark when every channel is below 40; storing them row-major
						// lets two snapshots be compared element by element.
						dark[y * area.Width + x] = c.R < 40 && c.G < 40 && c.B < 40;
					}
				return dark;
			}
		}

		static int Count(bool[] pixels) => System.Array.FindAll(pixels, p => p).Length;

		[Fact]
		public void TheCaptionIsPaintedOverTheProgressAtEachValueAndRepaintedWhenChanged()
		{
			using (var form = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(300, 120) })
			{
				var bar = new ProgressBarWithCaption { Bounds = new Rectangle(10, 10, 240, 30), Value = 20 };
				form.Controls.Add(bar);
				form.Show();
				// With no caption text, nothing dark is drawn.
				Assert.Equal(0, Count(Dark(bar)));

				bar.text = "{0:0} %";
				bool[] at20 = Dark(bar);
				Assert.NotEqual(0, Count(at20));

				bar.Value = 80;
				bool[] at80 = Dark(bar);
				Assert.NotEqual(0, Count(at80));
				// Different values give different dark patterns, so the caption follows Value.
				Assert.NotEqual(at20, at80);

				bar.text = "{0:0} % done";
				Assert.True(Count(Dark(bar)) > Count(at80));

				bar.text = "";
				Assert.Equal(0, Count(Dark(bar)));
			}
		}

		[Fact]
		public void ValuePercRoundsToTheRangeAndReadsAgainstTheMaximum()
		{
			using (var bar = new ProgressBarWithCaption { Minimum = 10, Maximum = 20 })
			{
				// 0.36 of the range 10..20 is 10 + 3.6, which rounds to 14; 1.5 and -1 clamp to 20
				// and 10.
				bar.valuePerc = 0.36;
				Assert.Equal(14, bar.Value);
				bar.valuePerc = 1.5;
				Assert.Equal(20, bar.Value);
				bar.valuePerc = -1;
				Assert.Equal(10, bar.Value);
				// The getter divides by the maximum alone.
				Assert.Equal(0.5, bar.valuePerc);
			}
		}
	}
}
