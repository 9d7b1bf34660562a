/*
 * Checks two behaviours of the library's form bases. The idle hook is tested by running a real
 * message loop that a timer ends. SaveView and LoadView turn a form's placement into XML text and
 * back; the XML is parsed here to see which attributes and child elements each kind of form
 * writes. Both are also called on plain Form objects, so they work on any form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TeltaZo.Forms;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class FormBaseTests
	{
		class IdleForm : FormBase
		{
			/// <summary>
			/// Counts OnIdle calls so a test can tell whether, and how often, the base class ran
			/// the hook.
			/// </summary>
			public int idles;
			public override void OnIdle() { idles++; }
		}

		class IdleRibbonForm : RibbonFormBase
		{
			public int idles;
			public override void OnIdle() { idles++; }
		}

		class FixedForm : FormBase
		{
			public override bool MustSavePosition => false;
		}

		static Form At(Form form, int left, int top, int width, int height)
		{
			form.StartPosition = FormStartPosition.Manual;
			form.Bounds = new Rectangle(left, top, width, height);
			return form;
		}

		[Fact]
		public void DerivedFormsRunOnIdleWhenTheApplicationGoesIdle()
		{
			using (var form = new IdleForm { ShowInTaskbar = false })
			using (var ribbon = new IdleRibbonForm { ShowInTaskbar = false })
			using (var timer = new Timer { Interval = 50 })
			{
				int ticks = 0;
				timer.Tick += delegate
				{
					// The 100-tick cap, about five seconds at 50 ms, ends the loop even if the
					// hook never runs, so the asserts fail instead of the test hanging.
					if ((form.idles > 0 && ribbon.idles > 0) || ++ticks > 100)
						form.Close();
				};
				form.Shown += delegate { ribbon.Show(); timer.Start(); };
				Application.Run(form);
				Assert.True(form.idles > 0);
				Assert.True(ribbon.idles > 0);
			}
		}

		// A form that is closed (and so disposed) runs OnIdle no more.
		[Fact]
		public void ClosedFormsNoLongerRunOnIdle()
		{
			var form = new IdleForm { ShowInTaskbar = false };
			var ribbon = new IdleRibbonForm { ShowInTaskbar = false };
			// The idle counters only grow from zero, so a -1 left by a Shown handler that never
			// ran fails the final checks.
			int formIdles = -1, ribbonIdles = -1;
			using (var host = new Form { ShowInTaskbar = false })
			using (var timer = new Timer { Interval = 50 })
			{
				int ticks = 0;
				timer.Tick += delegate
				{
					if (++ticks > 10)
						host.Close();
				};
				host.Shown += delegate
				{
					form.Show();
					ribbon.Show();
					form.Close();
					ribbon.Close();
					// The counts are taken right after closing; any idle call after this point
					// makes the equality checks fail.
					formIdles = form.idles;
					ribbonIdles = ribbon.idles;
					timer.Start();
				};
				Application.Run(host);
			}
			Assert.True(form.IsDisposed && ribbon.IsDisposed);
			Assert.Equal(formIdles, form.idles);
			Assert.Equal(ribbonIdles, ribbon.idles);
		}

		[Fact]
		public void SaveViewWritesTheWindowStateThatLoadViewRestores()
		{
			using (var source = At(new FormBase(), 30, 40, 320, 210))
			using (var target = At(new Form(), 5, 6, 200, 150))
			{
				string xml = source.SaveView();
				target.LoadView(xml);
				Assert.Equal(new Rectangle(30, 40, 320, 210), target.Bounds);
				Assert.Equal(FormWindowState.Normal, target.WindowState);

				// An empty text leaves the form as it was.
				target.Bounds = new Rectangle(5, 6, 200, 150);
				target.LoadView("");
				Assert.Equal(new Rectangle(5, 6, 200, 150), target.Bounds);
			}
		}

		[Fact]
		public void SaveViewRules()
		{
			string version = AddinStream.UncheckDisk(7462);
			using (var plain = At(new Form(), 30, 40, 320, 210))
			using (var form = At(new FormBase { Version = 3 }, 30, 40, 320, 210))
			using (var fixedForm = At(new FixedForm { Version = 4 }, 30, 40, 320, 210))
			using (var target = At(new Form(), 5, 6, 200, 150))
			{
				// A form without IFormBase writes no version; a FormBase writes its own and saves its position.
				var document = new XmlDocument();
				document.LoadXml(plain.SaveView());
				Assert.Null(document.DocumentElement.Attributes[version]);
				document.LoadXml(form.SaveView());
				Assert.Equal("3", document.DocumentElement.Attributes[version].Value);
				// The position values sit in the root's one child element, which a FixedForm
				// leaves out below.
				Assert.Equal(1, document.DocumentElement.SelectNodes("*").Count);

				// A form that does not save its position writes its version alone, and loading that changes nothing.
				string xml = fixedForm.SaveView();
				document.LoadXml(xml);
				Assert.Equal("4", document.DocumentElement.Attributes[version].Value);
				Assert.Equal(0, document.DocumentElement.SelectNodes("*").Count);
				target.LoadView(xml);
				Assert.Equal(new Rectangle(5, 6, 200, 150), target.Bounds);

				// A value that is not a number is skipped; the others still apply.
				document.LoadXml(form.SaveView());
				XmlElement values = (XmlElement)document.DocumentElement.SelectSingleNode("*");
				values.SetAttribute(AddinStream.UncheckDisk(8784), "x");
				target.LoadView(document.OuterXml);
				// Only X keeps the target's old 5, while top, width and height take the saved 40,
				// 320 and 210, so the spoiled value touches only its own coordinate.
				Assert.Equal(new Rectangle(5, 40, 320, 210), target.Bounds);

				// A maximized form saves its state only, and the restored form is maximized.
				form.WindowState = FormWindowState.Maximized;
				// The target is set back to normal bounds first, so the check shows that the saved
				// state alone makes it maximized.
				target.Bounds = new Rectangle(5, 6, 200, 150);
				target.LoadView(form.SaveView());
				Assert.Equal(FormWindowState.Maximized, target.WindowState);
			}
		}
	}
}
