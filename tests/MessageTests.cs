using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using Message = DevExpress.Forms.Message;

namespace BaseLibNet2020.Tests
{
	public class MessageTests
	{
		// The buttons made from the list (they carry their index as Tag), from left to right.
		static List<SimpleButton> ListButtons(Form dialog)
		{
			List<SimpleButton> found = new List<SimpleButton>();
			Stack<Control> controls = new Stack<Control>(new[] { dialog });
			while (controls.Count > 0)
				foreach (Control child in controls.Pop().Controls) {
					controls.Push(child);
					if (child is SimpleButton && child.Visible && child.Tag is int) found.Add((SimpleButton)child);
				}
			return found.OrderBy(b => b.Left).ToList();
		}

		static List<Message.Button> Buttons(params string[] captions)
		{
			DialogResult[] results = { DialogResult.Yes, DialogResult.No, DialogResult.Ignore };
			return captions.Select((c, i) => new Message.Button(c, results[i])).ToList();
		}

		// The list's buttons in list order with the asked width, default and cancel; the
		// pressed index is reported and its result returned. ShowMessage collapses the details
		// (memo hidden, the form shorter by their height) and the last button takes the place of
		// the hidden Details button, 12 px from the right edge.
		[Fact]
		public void MsgShowsTheListsButtonsAndReportsThePressedOne()
		{
			Message message = new Message("Planner");
			int height = message.Height;
			List<int> pressed = new List<int>();
			message.OnButtonPressed += (sender, index) => pressed.Add(index);
			string texts = null, accept = null, cancel = null;
			DialogResult result = TestModal.Run(() => message.Msg("Saving", "The plan changed.", Buttons("Yes", "No", "Later"), 90, 1, 2, SystemIcons.Question), dialog => {
				List<SimpleButton> buttons = ListButtons(dialog);
				texts = string.Join(",", buttons.Select(b => b.Text + ":" + b.Width));
				accept = ((Button)dialog.AcceptButton).Text;
				cancel = ((Button)dialog.CancelButton).Text;
				Assert.StartsWith("The plan changed.", message.labelText.Text);
				Assert.False(message.labelCaption.Visible);
				Assert.NotNull(message.picture.Image);
				Assert.Equal(height - 144, dialog.Height);
				Assert.False(dialog.Controls.OfType<MemoEdit>().Single().Visible);
				SimpleButton details = buttons[2].Parent.Controls.OfType<SimpleButton>().Single(b => b.Tag == null);
				Assert.False(details.Visible);
				Assert.Equal(details.Top, buttons[2].Top);
				Assert.Equal(buttons[2].Parent.Width - 12, buttons[2].Right);
				buttons[2].PerformClick();
			});
			Assert.Equal("Yes:90,No:90,Later:90", texts);
			Assert.Equal("No", accept);
			Assert.Equal("Later", cancel);
			Assert.Equal(new[] { 2 }, pressed);
			Assert.Equal(DialogResult.Ignore, result);
		}

		// A long text is wrapped over several lines, and the panel above the buttons holds them all.
		[Fact]
		public void ALongTextIsShownOverSeveralLines()
		{
			string text = string.Join(" ", Enumerable.Repeat("The plan could not be saved, as the disk is full.", 8));
			TestModal.Run(() => Message.ShowMsg("Planner", "Saving", text, Buttons("Yes"), 0, 0, 0, SystemIcons.Error), dialog => {
				Label label = ((Message)dialog).labelText;
				Size needed = TextRenderer.MeasureText(label.Text, label.Font, new Size(label.Width, int.MaxValue), TextFormatFlags.WordBreak);
				Assert.True(needed.Height > 2 * label.Font.Height);
				Assert.True(label.Height >= needed.Height);
				Assert.True(label.Parent.Height > label.Bottom);
				ListButtons(dialog)[0].PerformClick();
			});
		}

		class Log : TraceListener
		{
			public readonly StringBuilder Text = new StringBuilder();
			public override void Write(string message) { Text.Append(message); }
			public override void WriteLine(string message) { Text.AppendLine(message); }
		}

		// An error writes its title and text to the trace log before it shows, with the title
		// over the text; a plain message writes nothing.
		[Fact]
		public void ShowErrorLogsTheErrorAndShowsItsTitle()
		{
			Log log = new Log();
			Trace.Listeners.Add(log);
			try {
				string caption = null;
				DialogResult result = TestModal.Run(() => Message.ShowError("Planner", "Saving failed", "The disk is full", Buttons("Yes", "No"), 0, 0, 1, SystemIcons.Error), dialog => {
					Assert.Matches("Saving failed.*The disk is full", log.Text.ToString());
					caption = ((Message)dialog).labelCaption.Text;
					ListButtons(dialog)[1].PerformClick();
				});
				Assert.Equal("Saving failed", caption);
				Assert.Equal(DialogResult.No, result);

				log.Text.Clear();
				TestModal.Run(() => Message.ShowMsg("Planner", "Saved", "All good", Buttons("Yes"), 0, 0, 0, SystemIcons.Information), dialog => ListButtons(dialog)[0].PerformClick());
				Assert.Equal("", log.Text.ToString());
			} finally {
				Trace.Listeners.Remove(log);
			}
		}

		// Entries with an empty caption are taken out of the caller's list, a zero width falls
		// back to the default (75); with no button left the dialog has none, and closing it gives
		// Cancel.
		[Fact]
		public void EmptyCaptionsAreDroppedAndNoButtonsLeaveOnlyClosing()
		{
			List<Message.Button> list = Buttons("", "Go");
			string texts = null;
			TestModal.Run(() => Message.ShowMsg("Planner", "Title", "Text", list, 0, 0, 0, SystemIcons.Information), dialog => {
				texts = string.Join(",", ListButtons(dialog).Select(b => b.Text + ":" + b.Width));
				ListButtons(dialog)[0].PerformClick();
			});
			Assert.Equal("Go:75", texts);
			Assert.Equal(new[] { "Go" }, list.Select(b => b.caption));

			int count = -1;
			DialogResult result = TestModal.Run(() => Message.ShowMsg("Planner", "Title", "Text", Buttons(""), 0, 0, 0, SystemIcons.Information), dialog => {
				count = ListButtons(dialog).Count;
				Assert.Null(dialog.AcceptButton);
				dialog.Close();
			});
			Assert.Equal(0, count);
			Assert.Equal(DialogResult.Cancel, result);
		}
	}
}
