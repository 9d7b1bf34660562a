// Stand-in for the DevExpress WinForms suite: XtraEditors.XtraMessageBox, a modal message box
// built on Windows Forms. Its button captions come from the active editors' localizer, as the
// suite's do.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// A modal box with a caption, a text, an icon and the asked buttons, one per result; it gives
	/// the pressed button's result, or Cancel when it is closed otherwise.
	/// </summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text)
		{
			return Show(text, string.Empty);
		}

		public static DialogResult Show(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			DialogResult[] results = ResultsOf(buttons);
			Icon image = IconOf(icon);
			using (XtraForm box = new XtraForm()) {
				box.Text = caption ?? string.Empty;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.MaximizeBox = box.MinimizeBox = box.ShowInTaskbar = false;
				box.StartPosition = FormStartPosition.CenterScreen;
				int textLeft = 12;
				if (image != null) {
					box.Controls.Add(new PictureBox { Image = image.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
					textLeft = 56;
				}
				// The text is wrapped at 480 px and the label takes the height that the lines need.
				Label label = new Label { Text = text ?? string.Empty, Location = new Point(textLeft, 12) };
				label.Size = TextRenderer.MeasureText(label.Text, label.Font, new Size(480, int.MaxValue), TextFormatFlags.WordBreak);
				box.Controls.Add(label);
				Size textSize = label.Size;
				int top = Math.Max(44, 12 + textSize.Height) + 12;
				int x = 12;
				foreach (DialogResult result in results) {
					SimpleButton button = new SimpleButton { Text = Localizer.Active.GetLocalizedString(TextOf(result)), DialogResult = result, Bounds = new Rectangle(x, top, 75, 23) };
					box.Controls.Add(button);
					if (result == DialogResult.Cancel || results.Length == 1) box.CancelButton = button;
					x += 81;
				}
				// Button1, Button2 and Button3 are 0, 0x100 and 0x200.
				int index = Math.Min((int)defaultButton >> 8, results.Length - 1);
				box.AcceptButton = (IButtonControl)box.Controls[box.Controls.Count - results.Length + index];
				box.ClientSize = new Size(Math.Max(x + 6, textLeft + textSize.Width + 12), top + 35);
				return box.ShowDialog();
			}
		}

		static DialogResult[] ResultsOf(MessageBoxButtons buttons)
		{
			switch (buttons) {
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
				default: return new[] { DialogResult.OK };
			}
		}

		static StringId TextOf(DialogResult result)
		{
			switch (result) {
				case DialogResult.Cancel: return StringId.XtraMessageBoxCancelButtonText;
				case DialogResult.Abort: return StringId.XtraMessageBoxAbortButtonText;
				case DialogResult.Retry: return StringId.XtraMessageBoxRetryButtonText;
				case DialogResult.Ignore: return StringId.XtraMessageBoxIgnoreButtonText;
				case DialogResult.Yes: return StringId.XtraMessageBoxYesButtonText;
				case DialogResult.No: return StringId.XtraMessageBoxNoButtonText;
				default: return StringId.XtraMessageBoxOkButtonText;
			}
		}

		static Icon IconOf(MessageBoxIcon icon)
		{
			switch (icon) {
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Information: return SystemIcons.Information;
				default: return null;
			}
		}
	}
}
