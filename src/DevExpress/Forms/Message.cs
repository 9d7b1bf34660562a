/*
 * Shows a modal message dialog with a caption, message text, an icon and a row of buttons chosen
 * by the caller, and returns the dialog's DialogResult. Every public entry point, static or
 * instance, ends in ShowMessage on a Message instance. ShowMessage logs Error-kind messages to the
 * trace, drops entries with empty captions, creates one SimpleButton per remaining entry from
 * right to left, picks the default and cancel buttons, sizes the form and calls ShowDialog. It
 * fills buttonCount, buttons, defaultButton and cancelButton, which AdjustLayout, Message_Load and
 * Button_Click read later, so it must run before the form loads.
 */
namespace DevExpress.Forms
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Message : FormBase
    {
        private Container components;
        /// <summary>
        /// Whether the details area (textBox and panelMessage) is shown; ButtonDetails_Click
        /// recomputes it from its own current value, so it starts from the value read in the
        /// constructor.
        /// </summary>
        private bool detailsVisible;
        private Panel panelMessage;
        private SimpleButton buttonOk;
        private SimpleButton buttonCancel;
        private PanelControl panel2;
        internal Label labelText;
        internal PictureBox picture;
        private Panel panel1;
        private SimpleButton buttonDetails;
        private MemoEdit textBox;
        /// <summary>
        /// Number of caller entries left after empty captions are removed; AdjustLayout uses it to
        /// reserve width for the button row.
        /// </summary>
        private int buttonCount;
        private string applicationName;
        private SimpleButton defaultButton;
        private CheckEdit chekEdit;
        private SimpleButton cancelButton;
        /// <summary>
        /// Seeded in the constructor but overwritten by ShowMessage with the caller's iDefault
        /// before any button is matched against it.
        /// </summary>
        private int defaultButtonIndex;
        internal Label labelCaption;
        /// <summary>
        /// Buttons created by ShowMessage, in creation order, so the rightmost comes first;
        /// Message_Load scans them for the leftmost position.
        /// </summary>
        private List<SimpleButton> buttons;

        /// <summary>
        /// Raised by Button_Click with the clicked button's position; nothing is raised when no
        /// handler is attached.
        /// </summary>
        public event ButtonPressedEventHandler OnButtonPressed;

        public Message(string _sApplication)
        {
            // Both values are read before InitializeComponent, so they are set before any control
            // exists.
            this.detailsVisible = BaseLibNet2020.ConfigStream.UncheckDisk(316) != 0;
            this.defaultButtonIndex = BaseLibNet2020.ConfigStream.UncheckDisk(320);
            this.InitializeComponent();
            this.LayoutControls();
            this.applicationName = _sApplication;
        }

        /// <summary>
        /// Builds a single-entry button list and shows it as a plain message with the Information
        /// icon; the dialog's result is discarded.
        /// </summary>
        public static void ShowMsg(string sApplication, string title, string text)
        {
            List<Button> allButtons = new List<Button>();
            allButtons.Add(new Button(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(0)));
            new Message(sApplication).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(4), null, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(8), BaseLibNet2020.ConfigStream.UncheckDisk(12), BaseLibNet2020.ConfigStream.UncheckDisk(16), SystemIcons.Information);
        }

        /// <summary>
        /// Chains through the two-argument overload to the three-argument one, with null
        /// application and title.
        /// </summary>
        public static void ShowMsg(string text)
        {
            Message.ShowMsg(null, text);
        }

        public static void ShowMsg(string application, string text)
        {
            Message.ShowMsg(application, null, text);
        }

        public static void ShowError(string text)
        {
            Message.ShowError(null, text);
        }

        /// <summary>
        /// Goes through the instance Error method with a null caption, so the window title carries
        /// only the application name and the caption label takes the no-title path.
        /// </summary>
        public static void ShowError(string application, string text)
        {
            List<Button> allButtons = new List<Button>();
            allButtons.Add(new Button(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(20)));
            new Message(application).Error(null, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(24), BaseLibNet2020.ConfigStream.UncheckDisk(28), BaseLibNet2020.ConfigStream.UncheckDisk(32), SystemIcons.Error);
        }

        public static void ShowError(string application, string title, string text)
        {
            List<Button> allButtons = new List<Button>();
            allButtons.Add(new Button(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(36)));
            new Message(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(40), null, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(44), BaseLibNet2020.ConfigStream.UncheckDisk(48), BaseLibNet2020.ConfigStream.UncheckDisk(52), SystemIcons.Error);
        }

        /// <summary>
        /// Forwards the caller's list unchanged, but ShowMessage removes entries with empty
        /// captions from that same list, so the caller sees the shortened list afterwards.
        /// </summary>
        public static DialogResult ShowMsg(string application, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return new Message(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(56), null, title, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public static DialogResult ShowError(string application, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return new Message(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(60), null, title, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public static DialogResult ShowMsg(string application, string title, string text, Icon icon)
        {
            List<Button> allButtons = new List<Button>();
            allButtons.Add(new Button(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(64)));
            // The application name is passed both as the window owner name and as the caption, so
            // both parts of the window title come from it.
            return new Message(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(68), application, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(72), BaseLibNet2020.ConfigStream.UncheckDisk(76), BaseLibNet2020.ConfigStream.UncheckDisk(80), icon);
        }

        /// <summary>
        /// Appends the part after the separator; an empty part adds nothing, and an empty text
        /// takes the part alone.
        /// </summary>
        private static void AppendPart(ref string text, string separator, string part)
        {
            text = string.IsNullOrEmpty(part) ? text : string.IsNullOrEmpty(text) ? part : text + separator + part;
        }

        /// <summary>
        /// Order matters here: the title decides whether labelText moves up, the details toggle
        /// resizes the form, and the buttons must exist before the width calculation and
        /// AdjustLayout run.
        /// </summary>
        private DialogResult ShowMessage(MessageKind kind, string caption, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            string logText;
            // Only the Error kind is logged; the caption, title and text are joined with
            // AppendPart so null or empty parts leave no stray separators, and Trim strips outer
            // whitespace from the final line.
            if (kind == MessageKind.Error)
            {
                logText = null;
                AppendPart(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), caption);
                AppendPart(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), title);
                AppendPart(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), text);
                System.Diagnostics.Trace.TraceError(string.Concat(BaseLibNet2020.AddinStream.UncheckDisk(9), logText).Trim());
            }
            this.defaultButtonIndex = iDefault;
            if (title != null)
            {
                this.labelCaption.Text = title;
            }
            else
            {
                // With no title, the caption label's visibility comes from a stored value and
                // labelText is moved up by a stored amount to use the freed space.
                this.labelCaption.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(84) != 0;
                this.labelText.Top = this.labelText.Top - BaseLibNet2020.ConfigStream.UncheckDisk(88);
            }
            // Called directly rather than by a click, so the details area and form height are set
            // once before the dialog is shown.
            this.ButtonDetails_Click(null, null);
            // A width of zero means "use the stored default width" for every button.
            if (wButtonSize == 0)
            {
                wButtonSize = BaseLibNet2020.ConfigStream.UncheckDisk(92);
            }
            // The loop counts down, so RemoveAt only shifts entries already checked. Each caption
            // must be non-null, since Length is read without a check.
            for (int i = vButtons.Count - BaseLibNet2020.ConfigStream.UncheckDisk(96); i >= BaseLibNet2020.ConfigStream.UncheckDisk(104); i -= BaseLibNet2020.ConfigStream.UncheckDisk(100))
            {
                if (vButtons[i].caption.Length == 0)
                {
                    vButtons.RemoveAt(i);
                }
            }
            this.buttonCount = vButtons.Count;
            string windowText = string.Empty;
            // The window title joins the application name and the caption; if either is null or
            // empty, the other stands alone without a separator.
            AppendPart(ref windowText, BaseLibNet2020.AddinStream.UncheckDisk(30), this.applicationName);
            AppendPart(ref windowText, BaseLibNet2020.AddinStream.UncheckDisk(39), caption);
            this.Text = windowText;
            this.labelText.Text = string.Concat(text, BaseLibNet2020.AddinStream.UncheckDisk(46));
            // icon must not be null, as ToBitmap is called on it directly.
            this.picture.Image = icon.ToBitmap();
            // Keeps buttonDetails' right edge fixed while it takes the new width: Left 300, Width
            // 90 and a width of 75 give Left 315 and the same right edge at 390.
            this.buttonDetails.Left += this.buttonDetails.Width - wButtonSize;
            this.buttonDetails.Width = wButtonSize;
            this.buttonCancel.Width = wButtonSize;
            this.buttonCancel.Left = this.buttonDetails.Left;
            this.buttonOk.Width = wButtonSize;
            this.buttonOk.Left = this.buttonCancel.Left - wButtonSize - BaseLibNet2020.ConfigStream.UncheckDisk(108);
            this.buttons = new List<SimpleButton>();
            // After the resize this equals buttonDetails.Left; the next line moves it one slot
            // further right, so the first step of the loop brings it back into the row.
            int left = this.buttonDetails.Left + this.buttonDetails.Width - wButtonSize;
            left += BaseLibNet2020.ConfigStream.UncheckDisk(112) + wButtonSize;
            this.buttonDetails.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(116) != 0;
            for (int j = BaseLibNet2020.ConfigStream.UncheckDisk(120); j < vButtons.Count; j += BaseLibNet2020.ConfigStream.UncheckDisk(148))
            {
                // Each pass steps left by a gap plus one button width, and the list index falls as
                // j rises, so later list entries end up further right.
                left -= BaseLibNet2020.ConfigStream.UncheckDisk(124) + wButtonSize;
                Button button = vButtons[vButtons.Count - j - BaseLibNet2020.ConfigStream.UncheckDisk(128)];
                SimpleButton sb = new SimpleButton();
                this.buttonDetails.Parent.Controls.Add(sb);
                sb.Left = left;
                sb.Top = this.buttonDetails.Top;
                sb.Width = wButtonSize;
                sb.Height = this.buttonDetails.Height;
                sb.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(132) != 0;
                sb.Text = button.caption;
                sb.Anchor = this.buttonDetails.Anchor;
                sb.Click += new EventHandler(this.Button_Click);
                // Tag and TabIndex both hold the entry's position counted from the end of the
                // loop; Button_Click and the default and cancel matching below read it back.
                sb.Tag = vButtons.Count - j;
                sb.DialogResult = button.result;
                sb.TabIndex = vButtons.Count - j;
                if ((int)sb.Tag - BaseLibNet2020.ConfigStream.UncheckDisk(136) == this.defaultButtonIndex)
                {
                    this.defaultButton = sb;
                    this.AcceptButton = this.defaultButton;
                    sb.NotifyDefault(BaseLibNet2020.ConfigStream.UncheckDisk(140) != 0);
                }
                else if ((int)sb.Tag - BaseLibNet2020.ConfigStream.UncheckDisk(144) == iCancel)
                {
                    this.cancelButton = sb;
                    this.CancelButton = this.cancelButton;
                }
                this.buttons.Add(sb);
            }
            // Only widens the form, never narrows it, reserving room for the kept buttons plus a
            // per-button gap.
            this.Width = Math.Max(this.Width, (this.buttonCount + BaseLibNet2020.ConfigStream.UncheckDisk(152)) * wButtonSize + (this.buttonCount * BaseLibNet2020.ConfigStream.UncheckDisk(156)));
            this.AdjustLayout(this, null);
            return this.ShowDialog();
        }

        /// <summary>
        /// Shows one stored button caption with the Hand icon and discards the result.
        /// </summary>
        public void Error(string caption, string text)
        {
            List<Button> allButtons = new List<Button>();
            allButtons.Add(new Button(BaseLibNet2020.AddinStream.UncheckDisk(51), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(160)));
            this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(164), caption, null, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(168), BaseLibNet2020.ConfigStream.UncheckDisk(172), BaseLibNet2020.ConfigStream.UncheckDisk(176), SystemIcons.Hand);
        }

        public DialogResult Error(string caption, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(180), caption, null, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public DialogResult Msg(string caption, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(184), caption, null, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, nests them into their panels, applies localized resources by
        /// control name and wires the details, caption-change and Load handlers. All of this
        /// happens inside Suspend/Resume and BeginInit/EndInit pairs, so layout runs once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Message));
            this.panelMessage = new Panel();
            this.buttonOk = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.panel2 = new PanelControl();
            this.labelCaption = new Label();
            this.labelText = new Label();
            this.picture = new PictureBox();
            this.panel1 = new Panel();
            this.chekEdit = new CheckEdit();
            this.buttonDetails = new SimpleButton();
            this.textBox = new MemoEdit();
            this.panelMessage.SuspendLayout();
            ((ISupportInitialize)this.panel2).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.picture).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.chekEdit.Properties).BeginInit();
            ((ISupportInitialize)this.textBox.Properties).BeginInit();
            this.SuspendLayout();
            this.panelMessage.Controls.Add(this.buttonOk);
            this.panelMessage.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelMessage, BaseLibNet2020.AddinStream.UncheckDisk(56));
            this.panelMessage.Name = BaseLibNet2020.AddinStream.UncheckDisk(56);
            resources.ApplyResources(this.buttonOk, BaseLibNet2020.AddinStream.UncheckDisk(79));
            this.buttonOk.CausesValidation = BaseLibNet2020.ConfigStream.UncheckDisk(188) != 0;
            this.buttonOk.Name = BaseLibNet2020.AddinStream.UncheckDisk(79);
            resources.ApplyResources(this.buttonCancel, BaseLibNet2020.AddinStream.UncheckDisk(98));
            this.buttonCancel.CausesValidation = BaseLibNet2020.ConfigStream.UncheckDisk(192) != 0;
            this.buttonCancel.Name = BaseLibNet2020.AddinStream.UncheckDisk(98);
            this.panel2.Controls.Add(this.labelCaption);
            this.panel2.Controls.Add(this.labelText);
            this.panel2.Controls.Add(this.picture);
            resources.ApplyResources(this.panel2, BaseLibNet2020.AddinStream.UncheckDisk(121));
            this.panel2.Name = BaseLibNet2020.AddinStream.UncheckDisk(121);
            resources.ApplyResources(this.labelCaption, BaseLibNet2020.AddinStream.UncheckDisk(138));
            this.labelCaption.ForeColor = Color.Black;
            this.labelCaption.Name = BaseLibNet2020.AddinStream.UncheckDisk(138);
            this.labelCaption.TextChanged += new EventHandler(this.AdjustLayout);
            resources.ApplyResources(this.labelText, BaseLibNet2020.AddinStream.UncheckDisk(159));
            this.labelText.ForeColor = Color.Black;
            this.labelText.Name = BaseLibNet2020.AddinStream.UncheckDisk(159);
            resources.ApplyResources(this.picture, BaseLibNet2020.AddinStream.UncheckDisk(178));
            this.picture.Name = BaseLibNet2020.AddinStream.UncheckDisk(178);
            this.picture.TabStop = BaseLibNet2020.ConfigStream.UncheckDisk(196) != 0;
            this.panel1.Controls.Add(this.chekEdit);
            this.panel1.Controls.Add(this.buttonDetails);
            resources.ApplyResources(this.panel1, BaseLibNet2020.AddinStream.UncheckDisk(201));
            this.panel1.Name = BaseLibNet2020.AddinStream.UncheckDisk(201);
            resources.ApplyResources(this.chekEdit, BaseLibNet2020.AddinStream.UncheckDisk(226));
            this.chekEdit.Name = BaseLibNet2020.AddinStream.UncheckDisk(226);
            this.chekEdit.Properties.Caption = resources.GetString(BaseLibNet2020.AddinStream.UncheckDisk(249));
            resources.ApplyResources(this.buttonDetails, BaseLibNet2020.AddinStream.UncheckDisk(310));
            this.buttonDetails.CausesValidation = BaseLibNet2020.ConfigStream.UncheckDisk(200) != 0;
            this.buttonDetails.Name = BaseLibNet2020.AddinStream.UncheckDisk(310);
            this.buttonDetails.Click += new EventHandler(this.ButtonDetails_Click);
            resources.ApplyResources(this.textBox, BaseLibNet2020.AddinStream.UncheckDisk(337));
            this.textBox.Name = BaseLibNet2020.AddinStream.UncheckDisk(337);
            this.textBox.Properties.ReadOnly = BaseLibNet2020.ConfigStream.UncheckDisk(204) != 0;
            this.Appearance.BackColor = SystemColors.Window;
            this.Appearance.Options.UseBackColor = BaseLibNet2020.ConfigStream.UncheckDisk(208) != 0;
            resources.ApplyResources(this, BaseLibNet2020.AddinStream.UncheckDisk(370));
            this.CausesValidation = BaseLibNet2020.ConfigStream.UncheckDisk(212) != 0;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelMessage);
            this.FormBorderStyle = (FormBorderStyle) BaseLibNet2020.ConfigStream.UncheckDisk(216);
            this.LookAndFeel.SkinName = BaseLibNet2020.AddinStream.UncheckDisk(381);
            this.MaximizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(220) != 0;
            this.MinimizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(224) != 0;
            this.Name = BaseLibNet2020.AddinStream.UncheckDisk(392);
            this.ShowIcon = BaseLibNet2020.ConfigStream.UncheckDisk(228) != 0;
            this.ShowInTaskbar = BaseLibNet2020.ConfigStream.UncheckDisk(232) != 0;
            this.Load += new EventHandler(this.Message_Load);
            this.panelMessage.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(236) != 0);
            ((ISupportInitialize)this.panel2).EndInit();
            this.panel2.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(240) != 0);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.picture).EndInit();
            this.panel1.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(244) != 0);
            ((ISupportInitialize)this.chekEdit.Properties).EndInit();
            ((ISupportInitialize)this.textBox.Properties).EndInit();
            this.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(248) != 0);
        }

        /// <summary>
        /// Also runs on every labelCaption.TextChanged. Because of the Math.Max calls it only grows
        /// the content panel, and the form grows by the same amounts.
        /// </summary>
        private void AdjustLayout(object sender, EventArgs e)
        {
            int textWidth = Math.Max(this.labelCaption.Width, this.labelText.Width);
            int newWidth = Math.Max(this.panel2.Width, textWidth + this.picture.Left + this.picture.Width + BaseLibNet2020.ConfigStream.UncheckDisk(252));
            int newHeight = Math.Max(this.panel2.Height, this.labelText.Height + this.labelText.Top + BaseLibNet2020.ConfigStream.UncheckDisk(256));
            newWidth = Math.Max(newWidth, (this.buttonCount + BaseLibNet2020.ConfigStream.UncheckDisk(260)) * this.buttonDetails.Width + BaseLibNet2020.ConfigStream.UncheckDisk(264));
            this.Width = this.Width + (newWidth - this.panel2.Width);
            this.Height = this.Height + (newHeight - this.panel2.Height);
            // The height delta is applied to textBox, panelMessage and the form before
            // panel2.Height is assigned, since all of them compare against the old panel2 height;
            // assigning it first would make every delta zero.
            this.textBox.Top += newHeight - this.panel2.Height;
            this.panelMessage.Top += newHeight - this.panel2.Height;
            this.panel2.Height = newHeight;
        }

        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            // The current flag is turned into 0 or 1 and compared with a stored value, so the new
            // state depends on the old one rather than being set outright.
            this.detailsVisible = (this.detailsVisible ? 1 : 0) == BaseLibNet2020.ConfigStream.UncheckDisk(268);
            this.textBox.Visible = this.detailsVisible;
            this.panelMessage.Visible = this.detailsVisible;
            int height = this.Height;
            int factor;
            if (!this.detailsVisible)
            {
                factor = BaseLibNet2020.ConfigStream.UncheckDisk(272);
            }
            else
            {
                factor = BaseLibNet2020.ConfigStream.UncheckDisk(276);
            }
            // The form height changes by a stored amount scaled by a factor that depends on the
            // new state, so repeated toggles move the height up and down by the same step.
            this.Height = height + factor * BaseLibNet2020.ConfigStream.UncheckDisk(280);
            string detailsCaption = BaseLibNet2020.AddinStream.UncheckDisk(407);
            // The same base caption gets a marker before it when details are shown and after it
            // when they are hidden.
            this.buttonDetails.Text = this.detailsVisible ? string.Concat(BaseLibNet2020.AddinStream.UncheckDisk(427), detailsCaption) : string.Concat(detailsCaption, BaseLibNet2020.AddinStream.UncheckDisk(422));
        }

        private void Button_Click(object sender, EventArgs e)
        {
            SimpleButton button = sender as SimpleButton;
            if (button == null)
            {
                return;
            }
            // Tag holds the boxed int set by ShowMessage; a zero tag is ignored rather than
            // reported.
            int index = (int)button.Tag;
            if (index == 0)
            {
                return;
            }
            // The event is read once into a local, so the null check and the call use the same
            // delegate. Subscribers receive the tag minus a stored offset, the same numbering used
            // to match iDefault and iCancel.
            ButtonPressedEventHandler handler = this.OnButtonPressed;
            if (handler == null)
            {
                return;
            }
            handler(button, index - BaseLibNet2020.ConfigStream.UncheckDisk(284));
        }

        private void Message_Load(object sender, EventArgs e)
        {
            if (this.defaultButton != null)
            {
                this.defaultButton.Select();
            }
            // AcceptButton and CancelButton are assigned again from the fields; when no button
            // matched, they become null.
            this.AcceptButton = this.defaultButton;
            this.CancelButton = this.cancelButton;
            int minLeft = BaseLibNet2020.ConfigStream.UncheckDisk(288);
            for (int i = BaseLibNet2020.ConfigStream.UncheckDisk(292); i < this.buttons.Count; i += BaseLibNet2020.ConfigStream.UncheckDisk(296))
            {
                int buttonLeft = this.buttons[i].Left;
                // The entry at index 0 replaces the starting value, and later entries replace it
                // only if they sit further left; Lefts 200, 120 and 40 give 40.
                if ((i == 0) || (minLeft > buttonLeft))
                {
                    minLeft = buttonLeft;
                }
            }
            if (this.chekEdit.Visible && (this.buttons != null))
            {
                // When the check box's right edge comes within a stored margin of the leftmost
                // button, the check box is moved below the button row, and panel1 and the form
                // grow by a button height plus stored extras so nothing overlaps.
                if ((this.chekEdit.Left + this.chekEdit.Width) >= (minLeft - BaseLibNet2020.ConfigStream.UncheckDisk(300)))
                {
                    int buttonHeight = this.buttonDetails.Height;
                    this.chekEdit.Top = this.chekEdit.Top + (BaseLibNet2020.ConfigStream.UncheckDisk(304) + this.buttonDetails.Height);
                    this.panel1.Height = this.panel1.Height + buttonHeight;
                    this.Height = this.Height + buttonHeight;
                    this.chekEdit.Top = this.chekEdit.Top;
                    this.panel1.Height = this.panel1.Height + BaseLibNet2020.ConfigStream.UncheckDisk(308);
                    this.Height = this.Height + BaseLibNet2020.ConfigStream.UncheckDisk(312);
                }
            }
            this.Activate();
        }

        /// <summary>
        /// Describes one requested button: its caption, and the DialogResult the created
        /// SimpleButton carries. An empty caption drops the entry, and a null one cannot be used
        /// because ShowMessage reads caption.Length.
        /// </summary>
        public class Button
        {
            public string caption;
            public DialogResult result;

            public Button()
            {
            }

            public Button(string _sCaption)
            {
                this.caption = _sCaption;
            }

            public Button(string _sCaption, DialogResult _drResult)
            {
                this.caption = _sCaption;
                this.result = _drResult;
            }
        }

        /// <summary>
        /// iButton is the clicked button's tag minus a stored offset, as computed in Button_Click.
        /// </summary>
        public delegate void ButtonPressedEventHandler(object sender, int iButton);

        /// <summary>
        /// ShowMessage writes to the trace only for Error; Normal shows the same dialog without
        /// logging.
        /// </summary>
        internal enum MessageKind
        {
            Error,
            Normal
        }
    }
}
