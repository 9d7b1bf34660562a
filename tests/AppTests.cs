using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class AppTests
	{
		// What a shown message box says: caption, text, icon and its buttons from left to right.
		static string Describe(Form box)
		{
			string buttons = string.Join(",", box.Controls.OfType<SimpleButton>().OrderBy(b => b.Left).Select(b => b.DialogResult));
			bool icon = box.Controls.OfType<PictureBox>().Any(p => p.Image != null);
			return box.Text + "|" + box.Controls.OfType<Label>().Single().Text + "|" + (icon ? "icon" : "no icon") + "|" + buttons;
		}

		static Button Pressing(Form box, DialogResult result)
		{
			return box.Controls.OfType<SimpleButton>().Single(b => b.DialogResult == result);
		}

		// Error and Message show a box with the caption and the text; the overload with
		// buttons gives the pressed button's result and focuses the asked default button.
		[Fact]
		public void ErrorAndMessageShowTheTextAndGiveThePressedButton()
		{
			string shown = null;
			TestModal.Run(() => { App.Error("Saving", "The disk is full"); return 0; }, box => {
				shown = Describe(box);
				Pressing(box, DialogResult.OK).PerformClick();
			});
			Assert.Equal("Saving|The disk is full|icon|OK", shown);

			TestModal.Run(() => { App.Message("Note", "Done"); return 0; }, box => {
				shown = Describe(box);
				Pressing(box, DialogResult.OK).PerformClick();
			});
			Assert.Equal("Note|Done|no icon|OK", shown);

			string accept = null;
			DialogResult result = TestModal.Run(() => App.Message("Ask", "Keep it?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2), box => {
				shown = Describe(box);
				accept = ((Button)box.AcceptButton).DialogResult.ToString();
				Pressing(box, DialogResult.Yes).PerformClick();
			});
			Assert.Equal("Ask|Keep it?|icon|Yes,No,Cancel", shown);
			Assert.Equal("No", accept);
			Assert.Equal(DialogResult.Yes, result);
		}

		// A long text is wrapped over several lines, all of them shown, above the buttons.
		[Fact]
		public void ALongTextIsShownOverSeveralLines()
		{
			string text = string.Join(" ", Enumerable.Repeat("The plan could not be saved, as the disk is full.", 8));
			TestModal.Run(() => { App.Error("Saving", text); return 0; }, box => {
				Label label = box.Controls.OfType<Label>().Single();
				Size needed = TextRenderer.MeasureText(text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak);
				Assert.True(needed.Height > 2 * label.Font.Height);
				Assert.True(label.Height >= needed.Height);
				Assert.True(Pressing(box, DialogResult.OK).Top > label.Bottom);
				Pressing(box, DialogResult.OK).PerformClick();
			});
		}

		// The executable's folder, file name and product name; the administrator check
		// answers for the current user (under Mono: a member of the group root), and an
		// administrator's ElevatePrivileges returns at once.
		[Fact]
		public void ExecutableAndUserAreDescribed()
		{
			string exe = Path.GetFullPath(Environment.GetCommandLineArgs()[0]);
			Assert.Equal(Path.GetDirectoryName(exe), App.PathExe);
			Assert.Equal(Path.GetFileName(exe), App.NameExe);
			Assert.Equal(FileVersionInfo.GetVersionInfo(exe).ProductName, App.ApplicationName);
			Assert.False(App.DesignMode);

			ProcessStartInfo id = new ProcessStartInfo("id", "-Gn") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(id)) {
				bool root = process.StandardOutput.ReadToEnd().Split().Contains("root");
				Assert.Equal(root, App.isAdministrator);
			}
			if (App.isAdministrator)
				Assert.True(App.ElevatePrivileges());
		}

		// App registers its application with the maker's library, which shows its waits
		// (a wait cursor) and messages through it.
		[Fact]
		public void TheRegisteredApplicationShowsWaitsAndMessages()
		{
			App.Init();
			ApplicationManager.ApplicationBase application = ApplicationManager.ApplicationBase.Current;
			Cursor previous = Cursor.Current;
			using (IDisposable wait = application.Wait())
				Assert.True(TestWait.Until(() => Cursor.Current == Cursors.WaitCursor));
			Assert.True(TestWait.Until(() => Cursor.Current == previous));

			string shown = null;
			TestModal.Run(() => { application.Show("Loading the plan"); return 0; }, box => {
				shown = Describe(box);
				Pressing(box, DialogResult.OK).PerformClick();
			});
			Assert.Equal("|Loading the plan|no icon|OK", shown);
		}
	}
}
