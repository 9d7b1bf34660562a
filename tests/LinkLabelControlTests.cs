using System.IO;
using System.Linq;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class LinkLabelControlTests
	{
		/// <summary>A link label as a form hosts it, with its view info's text and a mouse release at hand.</summary>
		class TestLinkLabel : LinkLabelControl
		{
			public TestLinkLabel() { AllowHtmlString = true; }
			public string Shown => ViewInfo.DisplayText;
			public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)); }
		}

		// The markers the code looks for are hidden strings: their stand-in texts are used here.
		static string Marker(int id) => AddinStream.UncheckDisk(id);
		static string Link(string link, string caption) => Marker(2193) + link + Marker(1304) + caption + Marker(2206);
		// The link's end marker is read as one character: the rest of its stand-in text leads the caption.
		static string Caption(string caption) => (Marker(1304) + caption).Substring(1);

		[Fact]
		public void TextWithLinksIsParsedIntoLinksAndReparsedWhenSet()
		{
			using (var label = new TestLinkLabel())
			{
				label.Text = "See " + Link("http://a/", "Docs") + " or " + Link("http://b/", "Home") + Marker(1312);
				Assert.Equal(new[] { "http://a/", "http://b/" }, label.Links.Select(l => l.Link));
				Assert.Equal(new[] { Caption("Docs"), Caption("Home") }, label.Links.Select(l => l.Caption));
				Assert.DoesNotContain(label.Links, l => l.Visited);

				label.Text = Link("http://c/", "News") + Marker(1312);
				Assert.Equal("http://c/", label.Links.Single().Link);
			}
		}

		[Fact]
		public void ParseRules()
		{
			using (var label = new TestLinkLabel())
			{
				// Without markup nothing is parsed, and the earlier links stay.
				label.Text = Link("http://a/", "Docs") + Marker(1312);
				label.AllowHtmlString = false;
				label.Text = Link("http://b/", "Home") + Marker(1312);
				Assert.Equal("http://a/", label.Links.Single().Link);
				label.AllowHtmlString = true;

				// An opening marker with no closing one gives no link.
				label.Text = Marker(2193) + "http://a/" + Marker(1304) + "Docs" + Marker(1312);
				Assert.Empty(label.Links);

				// A link whose marker 1312 comes before its end drops the rest of the text; earlier links stay.
				label.Text = Link("http://a/", "Docs") + Marker(1312) + Marker(2193) + "http://b/" + Marker(1312) + Marker(1304) + "Home" + Marker(2206);
				Assert.Equal("http://a/", label.Links.Single().Link);
			}
		}

		[Fact]
		public void TheViewInfoShowsTheCaptionsStyledByTheirState()
		{
			using (var label = new TestLinkLabel())
			{
				label.Text = "See " + Link("http://a/", "Docs") + " or " + Link("http://b/", "Home") + Marker(1312);
				Assert.Equal("See " + Marker(2329) + "Docs" + Marker(2360) + " or " + Marker(2329) + "Home" + Marker(2360) + Marker(1312), label.Shown);

				// The pressed link takes its own style over the visited one.
				label.Links[0].Visited = true;
				label.Links[1].Visited = true;
				label.SelectedLink = label.Links[1];
				Assert.Equal("See " + Marker(2288) + "Docs" + Marker(2360) + " or " + Marker(2259) + "Home" + Marker(2360) + Marker(1312), label.Shown);
			}
		}

		[Fact]
		public void ReleasingAPressedLinkOpensItAndMarksItVisited()
		{
			string script = Path.Combine(Path.GetTempPath(), "linklabel-" + System.Guid.NewGuid().ToString("N") + ".sh");
			string opened = script + ".opened";
			File.WriteAllText(script, "#!/bin/sh\ntouch '" + opened + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
			try
			{
				using (var label = new TestLinkLabel())
				{
					label.Text = Link(script, "Run") + Marker(1312);
					// Finding the link under the pointer needs the hidden names of the text blocks, so the
					// press is the link that a press on it selects.
					label.SelectedLink = label.Links[0];
					label.Release();

					Assert.True(TestWait.Until(() => File.Exists(opened)));
					Assert.True(label.Links[0].Visited);
					Assert.Null(label.SelectedLink);

					// A release with no pressed link opens nothing.
					File.Delete(opened);
					label.Release();
					System.Threading.Thread.Sleep(300);
					Assert.False(File.Exists(opened));
				}
			}
			finally
			{
				File.Delete(script);
				File.Delete(opened);
			}
		}
	}
}
