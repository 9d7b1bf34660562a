/*
 * Checks the library's control helpers: the size that holds all children of a parent, centring a
 * control in its form, and the open-dialog filter built from the installed image decoders.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class FormUtiTests
	{
		[Fact]
		public void ControlsSizeHoldsEveryChildAndThePadding()
		{
			using (var panel = new Panel { Padding = new Padding(3, 4, 5, 6) })
			{
				panel.Controls.Add(new Label { Left = 10, Top = 20, Width = 100, Height = 15 });
				panel.Controls.Add(new Label { Left = 50, Top = 60, Width = 30, Height = 40 });

				// The widest child ends at 10 + 100 = 110 and the lowest at 60 + 40 = 100; the
				// padding adds 3 + 5 across and 4 + 6 down.
				Assert.Equal(new Size(110 + 8, 100 + 10), panel.ControlsSize());
			}
		}

		[Fact]
		public void ControlsSizeOfAnEmptyParentIsItsPadding()
		{
			using (var panel = new Panel { Padding = new Padding(2) })
				Assert.Equal(new Size(4, 4), panel.ControlsSize());
		}

		[Fact]
		public void CentrateCentresAControlInItsForm()
		{
			using (var form = new Form { ClientSize = new Size(301, 200) })
			{
				var box = new Panel { Bounds = new Rectangle(0, 0, 50, 40) };
				form.Controls.Add(box);
				form.Show();

				// (301 - 50) / 2 gives 125 after dropping the half, and (200 - 40) / 2 gives 80;
				// with x off, only Y moves, to (300 - 40) / 2 = 130.
				box.Centrate();
				Assert.Equal(new Point(125, 80), box.Location);

				form.ClientSize = new Size(301, 300);
				box.Centrate(x: false);
				Assert.Equal(new Point(125, 130), box.Location);
			}
		}

		[Fact]
		public void SetImageFilterListsAllImagesFirstThenEachDecoderThenAllFiles()
		{
			string[] extensions = ImageCodecInfo.GetImageDecoders().Select(d => d.FilenameExtension).ToArray();
			var texts = DaltaraGlobal.strings.FormUti;

			using (var dialog = new OpenFileDialog())
			{
				dialog.SetImageFilter();

				string[] parts = dialog.Filter.Split('|');
				Assert.Equal(2 * extensions.Length + 4, parts.Length);
				Assert.Equal(string.Format(texts.ImageFileAll, string.Join(";", extensions)), parts[0]);
				Assert.Equal(string.Join(";", extensions), parts[1]);
				Assert.Equal(extensions[0], parts[3]);
				Assert.Equal(new[] { texts.FileAll, "*.*" }, parts.Skip(parts.Length - 2));
			}
		}
	}
}
