/*
 * Shows a caller-supplied DialogBoxControl as modal content inside a DevExpress form with an OK
 * button, an optional Cancel button and optional custom buttons. A subclass of DialogBoxControl
 * overrides the virtual properties and callbacks. The static Show reads them, builds and sizes the
 * form, links the content and form to each other, creates any custom buttons and runs ShowDialog.
 * Button clicks and window closing route back through OK, Cancel and CustomOnClick, which may keep
 * the window open or choose the DialogResult. ArrangeButtons reruns on every Layout and Resize to
 * place the buttons, and most numbers and strings are read from ConfigStream.UncheckDisk and
 * AddinStream.UncheckDisk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace TeltaZo.Forms
{
    /// <summary>
    /// The constructor is private, so instances come only from Show, which creates each form, runs
    /// it modally and disposes it after it closes.
    /// </summary>
    public class DialogBox : XtraForm
    {

        /// <summary>
        /// Base for dialog content: the enclosing DialogBox reads each virtual member during Show,
        /// a layout pass or a button click, so an override changes that behaviour.
        /// </summary>
        public class DialogBoxControl : XtraUserControl {

            /// <summary>
            /// Set by Show just before the form is displayed. Close and EnableButtons dereference
            /// it, so they throw NullReferenceException if called earlier, including from OnInit,
            /// which Show calls before the link is made.
            /// </summary>
            internal DialogBox dialog;
            /// <summary>
            /// Returned by appendCustomButtons and customButtonsCentered; readonly and not assigned
            /// in this class, so they keep their default unless those properties are overridden.
            /// </summary>
            private readonly bool appendButtons;
            private readonly bool centerButtons;

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Field[@name="DialogBoxControl()"]/*'/>
            public DialogBoxControl()
            {

            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="title"]/*'/>
            virtual
            public string title
            {
                get 
                {
                    // Show copies this into the form caption after the content has been added.
                    return BaseLibNet2020.AddinStream.UncheckDisk(20955);
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="description"]/*'/>
            virtual
            public string description
            {
                get 
                {
                    // Show's description branch compares whether this is null or empty with a
                    // configured value to decide whether the label is placed above the content.
                    return null;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="hasCancel"]/*'/>
            virtual
            public bool hasCancel
            {
                get 
                {
                    // ArrangeButtons reads this only when OK and Cancel are in the row; when it is
                    // false, cancelButton is hidden instead of being placed.
                    return BaseLibNet2020.ConfigStream.UncheckDisk(14004) != 0;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="okText"]/*'/>
            virtual
            public string okText
            {
                get 
                {
                    // An empty value keeps the OK text set in InitializeComponent; Show replaces
                    // it only for non-empty text.
                    return string.Empty;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="buttonsAlignment"]/*'/>
            virtual
            public HorizontalAlignment buttonsAlignment
            {
                get 
                {
                    // The integer is cast straight to HorizontalAlignment; ArrangeButtons handles
                    // Left, Right and Center and moves no buttons for any other value.
                    return (HorizontalAlignment)BaseLibNet2020.ConfigStream.UncheckDisk(14008);
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="resizeable"]/*'/>
            virtual
            public bool resizeable
            {
                get 
                {
                    // Show uses this to pick grip and border styles and to size the form once up
                    // front; when it is false, the Layout handler resizes the form to the content
                    // on every layout pass instead.
                    return BaseLibNet2020.ConfigStream.UncheckDisk(14012) != 0;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="OK(bool&amp;)"]/*'/>
            virtual
            public void OK(ref bool close)
            {

            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="Cancel(bool&amp;)"]/*'/>
            virtual
            public void Cancel(ref bool close)
            {

            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="OnInit()"]/*'/>
            virtual
            public void OnInit()
            {

            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="customButtonsText"]/*'/>
            virtual
            public string[] customButtonsText
            {
                get 
                {
                    // Null means no custom buttons: CreateCustomButtons returns early and
                    // customButtons stays null. Each entry otherwise becomes one button, in array
                    // order.
                    return null;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="appendCustomButtons"]/*'/>
            virtual
            public bool appendCustomButtons
            {
                get 
                {
                    // When true, custom buttons sit beside OK and Cancel; when false,
                    // CreateCustomButtons clears the panel and only custom buttons remain, with
                    // the two index properties giving the OK and Cancel roles.
                    return appendButtons;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="customButtonsCentered"]/*'/>
            virtual
            public bool customButtonsCentered
            {
                get 
                {
                    // Matters only when appending: ArrangeButtons then takes the custom buttons
                    // out of the aligned row and places them as a separate group.
                    return centerButtons;
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="customOkButtonIndex"]/*'/>
            virtual
            public int customOkButtonIndex
            {
                get 
                {
                    // Compared with the id stored in a custom button's Tag, which
                    // CreateCustomButtons numbers from a configured start by a configured step, so
                    // an override must use that same numbering.
                    return BaseLibNet2020.ConfigStream.UncheckDisk(14016);
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="customCancelButtonIndex"]/*'/>
            virtual
            public int customCancelButtonIndex
            {
                get 
                {
                    return BaseLibNet2020.ConfigStream.UncheckDisk(14020);
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Property[@name="customButtonsSize"]/*'/>
            virtual
            public int customButtonsSize
            {
                get 
                {
                    // Used as the width of every custom button only when it is at least a
                    // configured minimum; otherwise each button takes the OK button's width.
                    return BaseLibNet2020.ConfigStream.UncheckDisk(14024);
                }
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="CustomOnClick(int)"]/*'/>
            virtual
            public DialogResult CustomOnClick(int btnIndex)
            {
                // Receives the id from the clicked button's Tag. Returning DialogResult.None
                // leaves the form's result unchanged; any other value is assigned to DialogResult.
                return (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(14028);
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="Close(DialogResult)"]/*'/>
            protected void Close(DialogResult dialogResult = DialogResult.OK)
            {
                // Assigning a DialogResult other than None to a form shown with ShowDialog closes
                // it; passing None leaves it open.
                dialog.DialogResult = dialogResult;
            }

      ///<include file='../XmlDoc/BaseLibNet2020_DialogBox.DialogBoxControl.xml' path='DOC/DialogBoxControl/Method[@name="EnableButtons(bool)"]/*'/>
            protected void EnableButtons(bool enable)
            {
                // customButtons is null when there are no custom texts. When appending, it also
                // holds okButton and cancelButton once ArrangeButtons has run, so those two are
                // set again below.
                if (dialog.customButtons != null)
                {
                    foreach (SimpleButton btn in dialog.customButtons)
                        btn.Enabled = enable;
                }
                dialog.okButton.Enabled = enable;
                dialog.cancelButton.Enabled = enable;
            }
        }

        /// <summary>
        /// The content passed to Show. The handlers that read it are attached only after Show
        /// assigns it.
        /// </summary>
        private DialogBoxControl control;
        /// <summary>
        /// Set when the OK or Cancel handler has already accepted closing, so OnFormClosing does
        /// not ask Cancel a second time for the same close.
        /// </summary>
        private bool closing;
        /// <summary>
        /// Null until CreateCustomButtons finds texts. When appending, ArrangeButtons adds okButton
        /// and cancelButton to this same list, and the Contains checks keep repeated layout passes
        /// from adding them twice.
        /// </summary>
        private List<SimpleButton> customButtons;
        private System.ComponentModel.IContainer components;

        private SimpleButton cancelButton;
        private SimpleButton okButton;
        private PanelControl buttonsPanel;
        private PanelControl spacerPanel;
        /// <summary>
        /// Holds buttonsPanel; Show sets its docking and derives its height from the OK button's
        /// position.
        /// </summary>
        public PanelControl botPanel;
        private LabelControl descriptionLabel;

        /// <summary>
        /// Builds the designer layout, then colours the description label from the default palette
        /// of the current default skin and sets the label's docking and the form's AutoSize from
        /// configuration.
        /// </summary>
        private DialogBox()
        {

            InitializeComponent();
            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            descriptionLabel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(11008);
            descriptionLabel.BackColor = skin.SvgPalettes.DefaultPalette.GetColor(BaseLibNet2020.AddinStream.UncheckDisk(1151));
            descriptionLabel.ForeColor = skin.SvgPalettes.DefaultPalette.GetColor(BaseLibNet2020.AddinStream.UncheckDisk(1164));
            this.AutoSize = BaseLibNet2020.ConfigStream.UncheckDisk(11012) != 0;
        }


        /// <summary>
        /// The close flag starts at a configured value and OK may change it through ref; only when
        /// it stays true is closing set and DialogResult assigned, which ends ShowDialog.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            bool close = BaseLibNet2020.ConfigStream.UncheckDisk(10476) != 0;
            control.OK(ref close);
            if (close)
            {
                closing = BaseLibNet2020.ConfigStream.UncheckDisk(10480) != 0;
                this.DialogResult = (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(10484);
            }
        }

        /// <summary>
        /// Mirrors OkButton_Click, with the content's Cancel as the callback that may keep the
        /// window open.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            bool close = BaseLibNet2020.ConfigStream.UncheckDisk(10488) != 0;
            control.Cancel(ref close);
            if (close)
            {
                closing = BaseLibNet2020.ConfigStream.UncheckDisk(10492) != 0;
                this.DialogResult = (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(10496);
            }
        }


        /// <summary>
        /// Runs for every close attempt. For the configured close reason, and only when no button
        /// handler has already accepted closing, the content's Cancel is asked and may keep the
        /// window open by clearing the flag.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if((int)e.CloseReason != BaseLibNet2020.ConfigStream.UncheckDisk(10500) || closing) return;
            bool close = BaseLibNet2020.ConfigStream.UncheckDisk(10504) != 0;
            control.Cancel(ref close);
            if(!close) e.Cancel = BaseLibNet2020.ConfigStream.UncheckDisk(10508) != 0;
        }

        /// <summary>
        /// Called once by Show before ShowDialog. Each button copies the OK button's top and
        /// height, gets the shared width, is placed left to right from startX, and stores its id in
        /// Tag.
        /// </summary>
        private void CreateCustomButtons()
        {
            string[] buttons = control.customButtonsText;

            if(buttons == null) return;

            customButtons = new List<SimpleButton>();
            int top = okButton.Top;
            // The gap scales with the OK button's top offset, so spacing follows the designer
            // margin.
            int gap = BaseLibNet2020.ConfigStream.UncheckDisk(10512) * top;
            int startX = gap;

            if(!control.appendCustomButtons)
            {
                // Clearing the panel takes okButton and cancelButton off it, and the panel is
                // widened for n buttons: three 80-pixel buttons give 240 plus the gap term and a
                // margin based on top.
                buttonsPanel.Controls.Clear();
                buttonsPanel.Width = (control.customButtonsSize >= BaseLibNet2020.ConfigStream.UncheckDisk(10532) ? control.customButtonsSize : okButton.Width) * buttons.Length + gap * (buttons.Length - BaseLibNet2020.ConfigStream.UncheckDisk(10516)) + BaseLibNet2020.ConfigStream.UncheckDisk(10520) * top;
            }

            int id = BaseLibNet2020.ConfigStream.UncheckDisk(10524);
            foreach(string btnText in buttons)
            {
                SimpleButton btn = new SimpleButton();
                btn.Left = startX;
                btn.Top = okButton.Top;
                btn.Width = control.customButtonsSize >= BaseLibNet2020.ConfigStream.UncheckDisk(10532) ? control.customButtonsSize : okButton.Width;
                btn.Height = okButton.Height;
                btn.Text = btnText;
                btn.Tag = id;
                // Each foreach iteration has its own btn variable in C# 5 and later, so every
                // handler passes its own button.
                btn.Click += (sender, e) => CustomButton_Click(btn);
                customButtons.Add(btn);
                buttonsPanel.Controls.Add(btn);
                // Example: with startX equal to gap and a width of 80, buttons land at gap, then
                // 80 plus two gaps, and so on.
                startX += btn.Width + gap;
                id += BaseLibNet2020.ConfigStream.UncheckDisk(10536);
            }
        }

        /// <summary>
        /// Runs for each custom button click, using the id stored in the button's Tag.
        /// </summary>
        private void CustomButton_Click(SimpleButton btn)
        {
            int index = Convert.ToInt32(btn.Tag);
            // Without appending there is no OK or Cancel button, so the buttons whose ids match
            // customOkButtonIndex and customCancelButtonIndex take over those roles and set a
            // configured result.
            if (!control.appendCustomButtons)
            {
                if (index == control.customOkButtonIndex)
                {
                    this.DialogResult = (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(14032);
                }
            }
            if (!control.appendCustomButtons)
            {
                if (index == control.customCancelButtonIndex)
                {
                    this.DialogResult = (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(14036);
                }
            }
            // The content's CustomOnClick decides the result for every custom button, including
            // those matched above; when it gives none, a matched button keeps its OK or Cancel.
            DialogResult result = control.CustomOnClick(index);
            if (result != DialogResult.None)
                this.DialogResult = result;
        }

        /// <summary>
        /// Entry point, with an order that matters: OnInit runs before the form exists, the two-way
        /// link is set before any layout handler is attached, and custom buttons are created before
        /// ShowDialog.
        /// </summary>
        public static DialogResult Show(DialogBoxControl control, int padding = 0)
        {
            control.AutoSize = BaseLibNet2020.ConfigStream.UncheckDisk(10544) != 0;
            control.Top = padding;
            control.Left = padding;
            control.OnInit();

            DialogBox dialog = new DialogBox();
            dialog.botPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10548);
            dialog.botPanel.Left = BaseLibNet2020.ConfigStream.UncheckDisk(10552);
            // The bottom panel's height is the OK button's height plus a configured multiple of
            // its top offset, which leaves a margin around the button row.
            dialog.botPanel.Height = BaseLibNet2020.ConfigStream.UncheckDisk(10556) * dialog.okButton.Top + dialog.okButton.Height;

            dialog.SizeGripStyle = (SizeGripStyle)(control.resizeable ? BaseLibNet2020.ConfigStream.UncheckDisk(10564) : BaseLibNet2020.ConfigStream.UncheckDisk(10560));
            dialog.FormBorderStyle = (FormBorderStyle)(control.resizeable ? BaseLibNet2020.ConfigStream.UncheckDisk(10572) : BaseLibNet2020.ConfigStream.UncheckDisk(10568));
            if(!string.IsNullOrEmpty(control.okText)) dialog.okButton.Text = control.okText;

            // The left side is 1 for a null or empty description and 0 otherwise; the label is
            // placed only when that matches a configured value.
            if((string.IsNullOrEmpty(control.description) ? 1 : 0) == BaseLibNet2020.ConfigStream.UncheckDisk(10576))
            {
                dialog.descriptionLabel.Top = padding;
                dialog.descriptionLabel.Left = padding;
                dialog.descriptionLabel.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(10580) != 0;
                // As wide as the content first, so the height read below is the text's wrapped there.
                dialog.descriptionLabel.Width = control.Width;
                dialog.descriptionLabel.Text = control.description;

                // The content moves down by the label's height, so the label sits above it.
                control.Top = control.Top + dialog.descriptionLabel.Height;
            }
            dialog.buttonsPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10584);

            // Two-way link: the content's Close and EnableButtons reach the form, and the form's
            // handlers reach the content.
            control.dialog = dialog;
            dialog.control = control;

            if(control.resizeable)
            {
                Size controlSize = control.Size;
                Rectangle bounds = dialog.ClientRectangle;
                Size clientSize = bounds.Size;

                control.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10588);
                dialog.botPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10592);

                dialog.ControlBox = BaseLibNet2020.ConfigStream.UncheckDisk(10596) != 0;
                dialog.MaximizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(10600) != 0;
                dialog.MinimizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(10604) != 0;
                // dialog.Width minus the client width is the border width, so adding the content
                // width and padding terms fits the client area to the content. Example: a
                // 316-pixel form with a 300-pixel client area has 16 of border, so 400-pixel
                // content gives 416 plus the padding term.
                dialog.Width = dialog.Width - clientSize.Width + controlSize.Width + BaseLibNet2020.ConfigStream.UncheckDisk(10608) * padding;
                dialog.Height = dialog.Height - clientSize.Height + (controlSize.Height + dialog.botPanel.Height);

                bounds = Screen.GetWorkingArea(control);
                // The position uses only the working area's width and the dialog's width, divided
                // by a configured value.
                dialog.Left = (bounds.Width - dialog.Width) / BaseLibNet2020.ConfigStream.UncheckDisk(10612);
                bounds = Screen.GetWorkingArea(control);
                dialog.Top = (bounds.Height - dialog.Height) / BaseLibNet2020.ConfigStream.UncheckDisk(10616);
            }

            dialog.spacerPanel.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(10620) != 0;

            // Children are copied out and re-added after the content, so the content sits at index
            // 0. WinForms docks controls in reverse of that order, so the content is laid out last
            // and takes the space the docked panels and label leave.
            List<Control> controls = new List<Control>();
            foreach(Control existing in dialog.Controls)
            {
                controls.Add(existing);
            }
            dialog.Controls.Clear();
            dialog.Controls.Add(control);
            foreach(Control existing in controls)
            {
                dialog.Controls.Add(existing);
            }

            dialog.Text = control.title;

            // Runs on every layout pass. For fixed-size content it puts the bottom panel under the
            // content and resizes and repositions the form with the same border arithmetic as the
            // resizable branch; buttons are rearranged in both cases.
            dialog.Layout += (sender, e) =>
            {
                Size controlSize = control.Size;
                Rectangle bounds = dialog.ClientRectangle;
                Size clientSize = bounds.Size;
                if(!control.resizeable)
                {
                    dialog.botPanel.Top = control.Top + control.Height + padding;
                    dialog.botPanel.Width = controlSize.Width + BaseLibNet2020.ConfigStream.UncheckDisk(14040) * padding;
                    dialog.Width = dialog.Width - clientSize.Width + controlSize.Width + BaseLibNet2020.ConfigStream.UncheckDisk(14044) * padding;
                    dialog.Height = dialog.Height - clientSize.Height + (dialog.botPanel.Top + dialog.botPanel.Height);

                    bounds = Screen.GetWorkingArea(control);
                    dialog.Left = (bounds.Width - dialog.Width) / BaseLibNet2020.ConfigStream.UncheckDisk(14048);
                    bounds = Screen.GetWorkingArea(control);
                    dialog.Top = (bounds.Height - dialog.Height) / BaseLibNet2020.ConfigStream.UncheckDisk(14052);
                }
                dialog.ArrangeButtons();
            };
            // A resize changes the panel width that Right and Center alignment use, so the buttons
            // are placed again.
            dialog.Resize += (sender, e) => dialog.ArrangeButtons();

            dialog.CreateCustomButtons();
            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                // The closed window is disposed with its own controls; the content is the
                // caller's, so it is taken out first and is not disposed with them.
                dialog.Controls.Remove(control);
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the button row on every layout and resize: it picks which buttons belong to the
        /// row, places them by alignment, and then places any appended, centred custom buttons as a
        /// group.
        /// </summary>
        private void ArrangeButtons()
        {
            Size controlSize = control.Size;
            // Keeps the description label as wide as the content on every pass.
            descriptionLabel.Width = controlSize.Width;

            List<SimpleButton> buttons = customButtons;
            // Without custom buttons, a fresh list is built on each call. A non-null customButtons
            // is the same list object, so whatever is added to it here stays there.
            if(buttons == null) buttons = new List<SimpleButton>();

            // OK and Cancel join the row when there are no custom buttons or when custom buttons
            // are appended.
            if(customButtons == null || control.appendCustomButtons)
            {
                if(!buttons.Contains(okButton))
                    buttons.Add(okButton);
                if(control.hasCancel)
                {
                    if(!buttons.Contains(cancelButton))
                        buttons.Add(cancelButton);
                }
                else
                    cancelButton.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(10624) != 0;
            }

            HorizontalAlignment alignment = control.buttonsAlignment;

            // When the row holds a configured number of buttons, a configured alignment replaces
            // the content's.
            if(buttons.Count == BaseLibNet2020.ConfigStream.UncheckDisk(10628))
                alignment = (HorizontalAlignment)BaseLibNet2020.ConfigStream.UncheckDisk(10632);

            List<SimpleButton> centeredButtons = new List<SimpleButton>();

            switch(alignment)
            {
                case HorizontalAlignment.Left:
                    {
                        int x = BaseLibNet2020.ConfigStream.UncheckDisk(10636);
                        foreach(SimpleButton btn in buttons)
                        {
                            btn.Anchor = AnchorStyles.Top | (BaseLibNet2020.ConfigStream.UncheckDisk(10640) != 0 ? AnchorStyles.Left : AnchorStyles.None) | (BaseLibNet2020.ConfigStream.UncheckDisk(10644) != 0 ? AnchorStyles.Right : AnchorStyles.None);
                            // Appended custom buttons that are to be centred skip the row here and
                            // are placed by the pass after the switch.
                            if(btn.Tag != null && control.appendCustomButtons && control.customButtonsCentered)
                            {
                                centeredButtons.Add(btn);
                                continue;
                            }

                            btn.Left = x;
                            x += btn.Width + BaseLibNet2020.ConfigStream.UncheckDisk(10648);
                        }

                        break;
                    }
                case HorizontalAlignment.Right:
                    {
                        // x starts a configured margin in from the panel's right edge and moves
                        // left by each width plus a configured gap. Example: on a 400-pixel panel,
                        // the first 80-pixel button placed gets Left 400 minus the margin minus
                        // 80.
                        int x = buttonsPanel.Width - BaseLibNet2020.ConfigStream.UncheckDisk(10652);

                        // A reversed copy, placed from the right edge: the last button goes
                        // rightmost, and customButtons keeps its order.
                        buttons = new List<SimpleButton>(buttons);
                        buttons.Reverse();

                        foreach(SimpleButton btn in buttons)
                        {
                            btn.Anchor = AnchorStyles.Top | (BaseLibNet2020.ConfigStream.UncheckDisk(10656) != 0 ? AnchorStyles.Left : AnchorStyles.None) | (BaseLibNet2020.ConfigStream.UncheckDisk(10660) != 0 ? AnchorStyles.Right : AnchorStyles.None);
                            if(btn.Tag != null && control.appendCustomButtons && control.customButtonsCentered)
                            {
                                centeredButtons.Add(btn);
                                continue;
                            }

                            btn.Left = x - btn.Width;
                            x -= btn.Width + BaseLibNet2020.ConfigStream.UncheckDisk(10664);
                        }

                        break;
                    }
                case HorizontalAlignment.Center:
                    {
                        int space = buttonsPanel.Width;

                        foreach(SimpleButton btn in buttons)
                        {
                            btn.Anchor = AnchorStyles.Top | (BaseLibNet2020.ConfigStream.UncheckDisk(10668) != 0 ? AnchorStyles.Left : AnchorStyles.None) | (BaseLibNet2020.ConfigStream.UncheckDisk(10672) != 0 ? AnchorStyles.Right : AnchorStyles.None);
                            space -= btn.Width;
                        }

                        // Free space is split evenly per button. Example: a 300-pixel panel with
                        // two 80-pixel buttons leaves 140, so each gap is 70; the first x comes
                        // from that gap and a configured value.
                        double gap = (double)space / (double)buttons.Count;
                        double x = gap / BaseLibNet2020.ConfigStream.ub(10676);

                        foreach(SimpleButton btn in buttons)
                        {
                            btn.Left = (int)x;

                            // Appended custom buttons that are not centred do not advance x, so
                            // the next button gets the same position.
                            if(btn.Tag == null || !control.appendCustomButtons || control.customButtonsCentered)
                                x += btn.Width + gap;
                        }

                        break;
                    }
            }

            // The centred group is placed only when appending, when centring is on, and when the
            // alignment differs from a configured value.
            if(centeredButtons.Count > BaseLibNet2020.ConfigStream.UncheckDisk(10684))
            {
                if(control.appendCustomButtons)
                {
                    if(control.customButtonsCentered && (int)alignment != BaseLibNet2020.ConfigStream.UncheckDisk(10688))
                    {
                        int left = BaseLibNet2020.ConfigStream.UncheckDisk(10692);
                        int right = controlSize.Width - BaseLibNet2020.ConfigStream.UncheckDisk(10696);

                        // For Left alignment the band starts after the rightmost OK or Cancel
                        // button (Tag null) plus a gap; for the other matched alignment it ends
                        // before the leftmost one, so the group stays clear of them.
                        if(alignment == HorizontalAlignment.Left)
                        {
                            foreach(SimpleButton btn in buttons)
                            {
                                if(btn.Tag == null)
                                {
                                    left = Math.Max(left, btn.Left + btn.Width + BaseLibNet2020.ConfigStream.UncheckDisk(10704));
                                }
                            }
                        }
                        else if((int)alignment == BaseLibNet2020.ConfigStream.UncheckDisk(10700))
                        {
                            foreach(SimpleButton btn in buttons)
                            {
                                if(btn.Tag == null)
                                {
                                    right = Math.Min(right, btn.Left - BaseLibNet2020.ConfigStream.UncheckDisk(10708));
                                }
                            }
                        }

                        // length totals the group's widths, with a configured spacing added each
                        // time length is above a configured threshold.
                        int length = BaseLibNet2020.ConfigStream.UncheckDisk(10712);
                        foreach(SimpleButton btn in centeredButtons)
                        {
                            if(length > BaseLibNet2020.ConfigStream.UncheckDisk(10716))
                                length += BaseLibNet2020.ConfigStream.UncheckDisk(10720);
                            length += btn.Width;
                        }

                        // The start combines the band's left edge, a share of its width and a
                        // share of the group length, each divided by a configured value; the
                        // buttons then follow left to right with a configured gap.
                        int x = left + (right - left) / BaseLibNet2020.ConfigStream.UncheckDisk(10724) - length / BaseLibNet2020.ConfigStream.UncheckDisk(10728);

                        foreach(SimpleButton btn in centeredButtons)
                        {
                            btn.Left = x;
                            x += btn.Width + BaseLibNet2020.ConfigStream.UncheckDisk(10732);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// components is never assigned in this class, so the null check skips it. The base call
        /// disposes the form and its child controls, which is why Show removes the content first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: buttonsPanel inside botPanel, OK and Cancel inside
        /// buttonsPanel, and botPanel, spacerPanel and descriptionLabel on the form. BeginInit and
        /// SuspendLayout are paired with EndInit and ResumeLayout so all properties are set before
        /// layout runs. The buttons' Tag stays null, which ArrangeButtons uses to tell them from
        /// custom buttons.
        /// </summary>
        private void InitializeComponent()
        {
            botPanel = new PanelControl();
            buttonsPanel = new PanelControl();
            cancelButton = new SimpleButton();
            okButton = new SimpleButton();
            spacerPanel = new PanelControl();
            descriptionLabel = new LabelControl();

            ((ISupportInitialize)botPanel).BeginInit();
            botPanel.SuspendLayout();
            ((ISupportInitialize)buttonsPanel).BeginInit();
            buttonsPanel.SuspendLayout();
            ((ISupportInitialize)spacerPanel).BeginInit();
            SuspendLayout();

            botPanel.Controls.Add(buttonsPanel);
            botPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10736);
            botPanel.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10740), BaseLibNet2020.ConfigStream.UncheckDisk(10744));
            botPanel.MinimumSize = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10748), BaseLibNet2020.ConfigStream.UncheckDisk(10752));
            botPanel.Name = BaseLibNet2020.AddinStream.UncheckDisk(8510);
            botPanel.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10756), BaseLibNet2020.ConfigStream.UncheckDisk(10760));
            botPanel.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10764);

            buttonsPanel.BorderStyle = (BorderStyles)BaseLibNet2020.ConfigStream.UncheckDisk(10768);
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(okButton);
            buttonsPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10772);
            buttonsPanel.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10776), BaseLibNet2020.ConfigStream.UncheckDisk(10780));
            buttonsPanel.Name = BaseLibNet2020.AddinStream.UncheckDisk(8527);
            buttonsPanel.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10784), BaseLibNet2020.ConfigStream.UncheckDisk(10788));
            buttonsPanel.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10792);

            cancelButton.DialogResult = (DialogResult)BaseLibNet2020.ConfigStream.UncheckDisk(10796);
            cancelButton.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10800), BaseLibNet2020.ConfigStream.UncheckDisk(10804));
            cancelButton.Name = BaseLibNet2020.AddinStream.UncheckDisk(8560);
            cancelButton.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10808), BaseLibNet2020.ConfigStream.UncheckDisk(10812));
            cancelButton.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10816);
            cancelButton.Text = BaseLibNet2020.AddinStream.UncheckDisk(8585);
            cancelButton.Click += new EventHandler(CancelButton_Click);

            okButton.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10820), BaseLibNet2020.ConfigStream.UncheckDisk(10824));
            okButton.Name = BaseLibNet2020.AddinStream.UncheckDisk(8616);
            okButton.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10828), BaseLibNet2020.ConfigStream.UncheckDisk(10832));
            okButton.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10836);
            okButton.Text = BaseLibNet2020.AddinStream.UncheckDisk(51);
            okButton.Click += new EventHandler(OkButton_Click);

            spacerPanel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10840);
            spacerPanel.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10844), BaseLibNet2020.ConfigStream.UncheckDisk(10848));
            spacerPanel.Name = BaseLibNet2020.AddinStream.UncheckDisk(8633);
            spacerPanel.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10852), BaseLibNet2020.ConfigStream.UncheckDisk(10856));
            spacerPanel.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10860);

            descriptionLabel.Appearance.Font = new Font(BaseLibNet2020.AddinStream.UncheckDisk(1907), BaseLibNet2020.ConfigStream.ua(10864));
            descriptionLabel.Appearance.Options.UseFont = BaseLibNet2020.ConfigStream.UncheckDisk(10868) != 0;
            descriptionLabel.Appearance.Options.UseTextOptions = BaseLibNet2020.ConfigStream.UncheckDisk(10872) != 0;
            descriptionLabel.Appearance.TextOptions.VAlignment = (VertAlignment)BaseLibNet2020.ConfigStream.UncheckDisk(10876);
            descriptionLabel.Appearance.TextOptions.WordWrap = (WordWrap)BaseLibNet2020.ConfigStream.UncheckDisk(10880);
            descriptionLabel.AutoEllipsis = BaseLibNet2020.ConfigStream.UncheckDisk(10884) != 0;
            descriptionLabel.AutoSizeMode = (LabelAutoSizeMode)BaseLibNet2020.ConfigStream.UncheckDisk(10888);
            descriptionLabel.Dock = (DockStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10892);
            descriptionLabel.Location = new Point(BaseLibNet2020.ConfigStream.UncheckDisk(10896), BaseLibNet2020.ConfigStream.UncheckDisk(10900));
            descriptionLabel.Margin = new Padding(BaseLibNet2020.ConfigStream.UncheckDisk(10904));
            descriptionLabel.Name = BaseLibNet2020.AddinStream.UncheckDisk(8654);
            descriptionLabel.Padding = new Padding(BaseLibNet2020.ConfigStream.UncheckDisk(10908), BaseLibNet2020.ConfigStream.UncheckDisk(10912), BaseLibNet2020.ConfigStream.UncheckDisk(10916), BaseLibNet2020.ConfigStream.UncheckDisk(10920));
            descriptionLabel.Size = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10924), BaseLibNet2020.ConfigStream.UncheckDisk(10928));
            descriptionLabel.TabIndex = BaseLibNet2020.ConfigStream.UncheckDisk(10932);
            descriptionLabel.Text = BaseLibNet2020.AddinStream.UncheckDisk(8687);
            descriptionLabel.Visible = BaseLibNet2020.ConfigStream.UncheckDisk(10936) != 0;

            AutoScaleDimensions = new SizeF(BaseLibNet2020.ConfigStream.ua(10940), BaseLibNet2020.ConfigStream.ua(10944));
            AutoScaleMode = (AutoScaleMode)BaseLibNet2020.ConfigStream.UncheckDisk(10948);
            AutoSizeMode = (AutoSizeMode)BaseLibNet2020.ConfigStream.UncheckDisk(10952);
            ClientSize = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10956), BaseLibNet2020.ConfigStream.UncheckDisk(10960));
            ControlBox = BaseLibNet2020.ConfigStream.UncheckDisk(10964) != 0;
            Controls.Add(botPanel);
            Controls.Add(spacerPanel);
            Controls.Add(descriptionLabel);
            FormBorderStyle = (FormBorderStyle)BaseLibNet2020.ConfigStream.UncheckDisk(10968);
            MaximizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(10972) != 0;
            MinimizeBox = BaseLibNet2020.ConfigStream.UncheckDisk(10976) != 0;
            MinimumSize = new Size(BaseLibNet2020.ConfigStream.UncheckDisk(10980), BaseLibNet2020.ConfigStream.UncheckDisk(10984));
            Name = BaseLibNet2020.AddinStream.UncheckDisk(8714);
            this.ShowInTaskbar = BaseLibNet2020.ConfigStream.UncheckDisk(10988) != 0;
            StartPosition = (FormStartPosition)BaseLibNet2020.ConfigStream.UncheckDisk(10992);
            Text = BaseLibNet2020.AddinStream.UncheckDisk(8714);

            ((ISupportInitialize)botPanel).EndInit();
            botPanel.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(10996) != 0);
            ((ISupportInitialize)buttonsPanel).EndInit();
            buttonsPanel.ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(11000) != 0);
            ((ISupportInitialize)spacerPanel).EndInit();
            ResumeLayout(BaseLibNet2020.ConfigStream.UncheckDisk(11004) != 0);
        }
    }
}
