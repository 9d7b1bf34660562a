using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeltaZo.Forms;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class DialogBoxTests
	{
		class Content : DialogBox.DialogBoxControl
		{
			public string Description;
			public bool Resizeable, Append, Centered;
			public string[] Custom;
			public HorizontalAlignment Alignment = HorizontalAlignment.Right;
			public int OkIndex = -1;
			public readonly Queue<bool> OkAnswers = new Queue<bool>(), CancelAnswers = new Queue<bool>();
			public int OkCalls, CancelCalls;

			public Content()
			{
				Size = new Size(300, 120);
				Controls.Add(new TextBox { Location = new Point(10, 10) });
			}

			public override string title => "Edit the plan";
			public override string description => Description;
			public override string okText => "Save";
			public override bool resizeable => Resizeable;
			public override string[] customButtonsText => Custom;
			public override bool appendCustomButtons => Append;
			public override bool customButtonsCentered => Centered;
			public override HorizontalAlignment buttonsAlignment => Alignment;
			public override int customOkButtonIndex => OkIndex;
			public override DialogResult CustomOnClick(int btnIndex) => btnIndex == 1 ? DialogResult.Retry : DialogResult.None;

			public override void OK(ref bool close)
			{
				OkCalls++;
				if (OkAnswers.Count > 0) close = OkAnswers.Dequeue();
			}

			public override void Cancel(ref bool close)
			{
				CancelCalls++;
				if (CancelAnswers.Count > 0) close = CancelAnswers.Dequeue();
			}
		}

		// The visible buttons of the button row, from left to right.
		static List<SimpleButton> Row(Form dialog)
		{
			Control panel = ((DialogBox)dialog).botPanel.Controls[0];
			return panel.Controls.OfType<SimpleButton>().Where(b => b.Visible).OrderBy(b => b.Left).ToList();
		}

		static string Texts(Form dialog)
		{
			return string.Join(",", Row(dialog).Select(b => b.Text.StartsWith("s") ? "Cancel" : b.Text));
		}

		// The window shows the content's title, its description above the content and the
		// content, with OK and Cancel under it; OK closes with OK unless the content's OK clears
		// close. A fixed-size dialog fits its content and padding.
		[Fact]
		public void ShowHostsTheContentAndOkClosesUnlessTheContentRefuses()
		{
			Content content = new Content { Description = "Pick the dates" };
			content.OkAnswers.Enqueue(false);
			DialogResult result = TestModal.Run(() => DialogBox.Show(content, 10), dialog => {
				Assert.Equal("Edit the plan", dialog.Text);
				Assert.Equal(FormBorderStyle.FixedDialog, dialog.FormBorderStyle);
				LabelControl description = dialog.Controls.OfType<LabelControl>().Single();
				Assert.True(description.Visible);
				Assert.Equal("Pick the dates", description.Text);
				Assert.Same(dialog, content.Parent);
				Assert.Equal(10 + description.Height, content.Top);
				Assert.Equal(320, dialog.ClientSize.Width);
				Assert.True(((DialogBox)dialog).botPanel.Top >= content.Bottom);
				Assert.Equal("Save,Cancel", Texts(dialog));
				Row(dialog)[0].PerformClick();
				Assert.True(dialog.Visible);
				Row(dialog)[0].PerformClick();
			});
			Assert.Equal(2, content.OkCalls);
			Assert.Equal(0, content.CancelCalls);
			Assert.Equal(DialogResult.OK, result);
		}

		// A long description is wrapped in the content's width, over several lines, above the
		// content.
		[Fact]
		public void ALongDescriptionIsWrappedOverSeveralLines()
		{
			Content content = new Content { Description = string.Join(" ", Enumerable.Repeat("Pick the dates of the plan.", 8)) };
			TestModal.Run(() => DialogBox.Show(content), dialog => {
				LabelControl description = dialog.Controls.OfType<LabelControl>().Single();
				Size needed = TextRenderer.MeasureText(description.Text, description.Font, new Size(content.Width, int.MaxValue), TextFormatFlags.WordBreak);
				Assert.True(needed.Height > 2 * description.Font.Height);
				Assert.True(description.Height >= needed.Height);
				Assert.True(content.Top >= description.Bottom);
				dialog.Close();
			});
		}

		// Cancel, and closing the window, ask the content's Cancel, which can keep the window
		// open.
		[Fact]
		public void CancelAndClosingGoThroughTheContentsCancel()
		{
			Content content = new Content();
			content.CancelAnswers.Enqueue(false);
			content.CancelAnswers.Enqueue(false);
			DialogResult result = TestModal.Run(() => DialogBox.Show(content), dialog => {
				Assert.False(dialog.Controls.OfType<LabelControl>().Single().Visible);
				Row(dialog)[1].PerformClick();
				Assert.True(dialog.Visible);
				dialog.Close();
				Assert.True(dialog.Visible);
				dialog.Close();
			});
			Assert.Equal(3, content.CancelCalls);
			Assert.Equal(DialogResult.Cancel, result);
		}

		// Custom buttons replace OK and Cancel, or come before them when appended (in the same
		// order however often the row is laid out); a custom button gives what CustomOnClick
		// gives, or OK when it gives nothing and the content names it the OK button, and a
		// resizeable dialog gets a sizable border with its content filling it.
		[Fact]
		public void CustomButtonsReplaceOrJoinOkAndCancel()
		{
			string texts = null;
			Content replacing = new Content { Custom = new[] { "First", "Second", "Third" } };
			DialogResult result = TestModal.Run(() => DialogBox.Show(replacing), dialog => {
				texts = Texts(dialog);
				Row(dialog)[1].PerformClick();
			});
			Assert.Equal("First,Second,Third", texts);
			Assert.Equal(DialogResult.Retry, result);

			replacing = new Content { Custom = new[] { "Go", "Stop" }, OkIndex = 0 };
			result = TestModal.Run(() => DialogBox.Show(replacing), dialog => Row(dialog)[0].PerformClick());
			Assert.Equal(DialogResult.OK, result);

			Content appending = new Content { Custom = new[] { "First", "Second" }, Append = true, Resizeable = true };
			result = TestModal.Run(() => DialogBox.Show(appending), dialog => {
				Assert.Equal(FormBorderStyle.Sizable, dialog.FormBorderStyle);
				Assert.Equal(DockStyle.Fill, appending.Dock);
				dialog.Width += 40;
				dialog.PerformLayout();
				texts = Texts(dialog);
				Row(dialog)[0].PerformClick();
				Assert.True(dialog.Visible);
				Row(dialog)[1].PerformClick();
			});
			Assert.Equal("First,Second,Save,Cancel", texts);
			Assert.Equal(DialogResult.Retry, result);
		}

		// Appended custom buttons marked centred sit in the middle of the room that the standard
		// buttons leave: with left-aligned OK and Cancel, between Cancel and the right margin.
		[Fact]
		public void CentredCustomButtonsAreCentredInTheRoomLeft()
		{
			Content content = new Content { Custom = new[] { "First" }, Append = true, Centered = true, Alignment = HorizontalAlignment.Left };
			int left = 0, right = 0, middle = 0;
			TestModal.Run(() => DialogBox.Show(content), dialog => {
				List<SimpleButton> row = Row(dialog);
				SimpleButton custom = row.Single(b => b.Tag != null);
				left = row.Where(b => b.Tag == null).Max(b => b.Right) + 8;
				right = content.Width - 8;
				middle = custom.Left + custom.Width / 2;
				dialog.Close();
				return;
			});
			Assert.InRange(middle, (left + right) / 2 - 1, (left + right) / 2 + 1);
		}
	}
}
