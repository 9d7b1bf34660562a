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
        private int number;
        private string title;
        private SimpleButton defaultButton;
        private CheckEdit chekEdit;
        private SimpleButton cancelButton;
        private int defaultButtonIndex;
        internal Label labelCaption;
        private List<SimpleButton> buttons;

        public event ButtonPressedEventHandler OnButtonPressed;

        /// <summary>
        /// Reads the initial details state and default index before the designer code runs, because
        /// InitializeComponent wires handlers that use them.
        /// </summary>
        public Message(string _sApplication)
        {
            this.detailsVisible = BaseLibNet2020.ConfigStream.UncheckDisk(316) != 0;
            this.defaultButtonIndex = BaseLibNet2020.ConfigStream.UncheckDisk(320);
            this.InitializeComponent();
            this.LayoutControls();
            this.title = _sApplication;
        }

        /// <summary>
        /// The static helpers without a button list each build a one-button list and show it
        /// through a new Message for the given application.
        /// </summary>
        public static void ShowMsg(string sApplication, string title, string text)
        {
            List<Button> allButtons = BaseLibNet2020.StoreInvoker.UncheckDisk();
            BaseLibNet2020.ConnectionProvider.UncheckDisk(allButtons, BaseLibNet2020.Database.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(0)));
            DialogResult result = BaseLibNet2020.NetworkInvoker.UncheckDisk(sApplication).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(4), null, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(8), BaseLibNet2020.ConfigStream.UncheckDisk(12), BaseLibNet2020.ConfigStream.UncheckDisk(16), BaseLibNet2020.MethodDictionary.UncheckDisk());
        }

        public static void ShowMsg(string text)
        {
            BaseLibNet2020.MenuEventArgs.UncheckDisk(null, text);
        }

        public static void ShowMsg(string application, string text)
        {
            BaseLibNet2020.VectorTable.UncheckDisk(application, null, text);
        }

        public static void ShowError(string text)
        {
            BaseLibNet2020.AssistantSet.UncheckDisk(null, text);
        }

        public static void ShowError(string application, string text)
        {
            List<Button> allButtons = BaseLibNet2020.StoreInvoker.UncheckDisk();
            BaseLibNet2020.ConnectionProvider.UncheckDisk(allButtons, BaseLibNet2020.Database.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(20)));
            DialogResult result = BaseLibNet2020.RegistryOptions.UncheckDisk(BaseLibNet2020.NetworkInvoker.UncheckDisk(application), null, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(24), BaseLibNet2020.ConfigStream.UncheckDisk(28), BaseLibNet2020.ConfigStream.UncheckDisk(32), BaseLibNet2020.AddinList.UncheckDisk());
        }

        public static void ShowError(string application, string title, string text)
        {
            List<Button> allButtons = BaseLibNet2020.StoreInvoker.UncheckDisk();
            BaseLibNet2020.ConnectionProvider.UncheckDisk(allButtons, BaseLibNet2020.Database.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(36)));
            DialogResult result = BaseLibNet2020.NetworkInvoker.UncheckDisk(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(40), null, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(44), BaseLibNet2020.ConfigStream.UncheckDisk(48), BaseLibNet2020.ConfigStream.UncheckDisk(52), BaseLibNet2020.AddinList.UncheckDisk());
        }

        public static DialogResult ShowMsg(string application, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return BaseLibNet2020.NetworkInvoker.UncheckDisk(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(56), null, title, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public static DialogResult ShowError(string application, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return BaseLibNet2020.NetworkInvoker.UncheckDisk(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(60), null, title, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public static DialogResult ShowMsg(string application, string title, string text, Icon icon)
        {
            List<Button> allButtons = BaseLibNet2020.StoreInvoker.UncheckDisk();
            BaseLibNet2020.ConnectionProvider.UncheckDisk(allButtons, BaseLibNet2020.Database.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(1), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(64)));
            return BaseLibNet2020.NetworkInvoker.UncheckDisk(application).ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(68), application, title, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(72), BaseLibNet2020.ConfigStream.UncheckDisk(76), BaseLibNet2020.ConfigStream.UncheckDisk(80), icon);
        }

        /// <summary>
        /// Builds and shows the dialog, then returns the result of the modal call. vButtons is
        /// changed in place: entries rejected by the caption test are removed, so callers should
        /// not rely on the list afterwards. Both the Error and Normal kinds share one layout path;
        /// only Error writes a log entry first.
        /// </summary>
        private DialogResult ShowMessage(MessageKind kind, string caption, string title, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            string logText;
            // Only errors are logged. The log line joins caption, title and text, in that order,
            // before anything is shown, so the entry exists even if showing the dialog fails.
            if (kind == MessageKind.Error)
            {
                logText = BaseLibNet2020.DialogLayout.activeManager;
                BaseLibNet2020.ProcessTree.UncheckDisk(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), caption);
                BaseLibNet2020.ProcessTree.UncheckDisk(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), title);
                BaseLibNet2020.ProcessTree.UncheckDisk(ref logText, BaseLibNet2020.AddinStream.UncheckDisk(6), text);
                BaseLibNet2020.StubHelper.UncheckDisk(BaseLibNet2020.PaneEventArgs.UncheckDisk(BaseLibNet2020.ControlStream.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(9), logText)));
            }
            this.defaultButtonIndex = iDefault;
            // A null title takes the other branch, which hides the caption label and changes the
            // text label's top. The instance Error and Msg methods always pass a null title, so
            // they always take that branch.
            if (title != null)
            {
                BaseLibNet2020.PaneContext.UncheckDisk(this.labelCaption, title);
            }
            else
            {
                BaseLibNet2020.ConfigAttribute.UncheckDisk(this.labelCaption, BaseLibNet2020.ConfigStream.UncheckDisk(84) != 0);
                BaseLibNet2020.SolutionTable.UncheckDisk(this.labelText, BaseLibNet2020.MemoryTable.UncheckDisk(this.labelText) - BaseLibNet2020.ConfigStream.UncheckDisk(88));
            }
            // This reuses the click handler to flip the details state read in the constructor, so
            // the first layout matches it. Calling it twice would flip the state back.
            this.ButtonDetails_Click(null, BaseLibNet2020.ImageConverter.activeManager);
            // A zero width means "use the default width". Every width and position below depends
            // on this value.
            if (wButtonSize == 0)
            {
                wButtonSize = BaseLibNet2020.ConfigStream.UncheckDisk(92);
            }
            // Walks the list from the end so that removing an entry never shifts an entry not yet
            // visited.
            for (int i = BaseLibNet2020.AddinTree.UncheckDisk(vButtons) - BaseLibNet2020.ConfigStream.UncheckDisk(96); i >= BaseLibNet2020.ConfigStream.UncheckDisk(104); i -= BaseLibNet2020.ConfigStream.UncheckDisk(100))
            {
                if (BaseLibNet2020.ToolboxSettings.UncheckDisk(BaseLibNet2020.SymbolOptions.UncheckDisk(vButtons, i).caption) == 0)
                {
                    BaseLibNet2020.XmlFileHelper.UncheckDisk(vButtons, i);
                }
            }
            // Counted after the removals. This count sets the form width at the end of this method
            // and in AdjustLayout.
            this.number = BaseLibNet2020.AddinTree.UncheckDisk(vButtons);
            string itemName = BaseLibNet2020.ConfigManager.UncheckDisk();
            BaseLibNet2020.ProcessTree.UncheckDisk(ref itemName, BaseLibNet2020.AddinStream.UncheckDisk(30), this.title);
            BaseLibNet2020.ProcessTree.UncheckDisk(ref itemName, BaseLibNet2020.AddinStream.UncheckDisk(39), caption);
            BaseLibNet2020.PaneContext.UncheckDisk(this, itemName);
            BaseLibNet2020.PaneContext.UncheckDisk(this.labelText, BaseLibNet2020.ControlStream.UncheckDisk(text, BaseLibNet2020.AddinStream.UncheckDisk(46)));
            BaseLibNet2020.ProcessProvider.UncheckDisk(this.picture, BaseLibNet2020.PcitureContext.UncheckDisk(icon));
            // The details button is shrunk to wButtonSize while its right edge is kept. Cancel and
            // OK are then lined up from its position, so these lines must run in this order.
            SimpleButton thatButton = this.buttonDetails;
            BaseLibNet2020.ActivatorLoader.UncheckDisk(thatButton, BaseLibNet2020.DatabaseType.UncheckDisk(thatButton) + (BaseLibNet2020.SelectionConverter.BuildQueue(this.buttonDetails) - wButtonSize));
            BaseLibNet2020.CommandFactory.BuildQueue(this.buttonDetails, wButtonSize);
            BaseLibNet2020.CommandFactory.BuildQueue(this.buttonCancel, wButtonSize);
            BaseLibNet2020.ActivatorLoader.UncheckDisk(this.buttonCancel, BaseLibNet2020.DatabaseType.UncheckDisk(this.buttonDetails));
            BaseLibNet2020.CommandFactory.BuildQueue(this.buttonOk, wButtonSize);
            BaseLibNet2020.ActivatorLoader.UncheckDisk(this.buttonOk, BaseLibNet2020.DatabaseType.UncheckDisk(this.buttonCancel) - wButtonSize - BaseLibNet2020.ConfigStream.UncheckDisk(108));
            this.buttons = BaseLibNet2020.Bookmark.UncheckDisk();
            // The running x position starts one step to the right of the details button. Each loop
            // pass subtracts a step before placing a button, so the first button placed sits left
            // of details.
            int left = BaseLibNet2020.DatabaseType.UncheckDisk(this.buttonDetails) + BaseLibNet2020.SelectionConverter.BuildQueue(this.buttonDetails) - wButtonSize;
            left += BaseLibNet2020.ConfigStream.UncheckDisk(112) + wButtonSize;
            BaseLibNet2020.ConfigAttribute.UncheckDisk(this.buttonDetails, BaseLibNet2020.ConfigStream.UncheckDisk(116) != 0);
            // Buttons are taken from the end of the list and placed right to left, so the list
            // order reads left to right on screen.
            for (int j = BaseLibNet2020.ConfigStream.UncheckDisk(120); j < BaseLibNet2020.AddinTree.UncheckDisk(vButtons); j += BaseLibNet2020.ConfigStream.UncheckDisk(148))
            {
                left -= BaseLibNet2020.ConfigStream.UncheckDisk(124) + wButtonSize;
                Button button = BaseLibNet2020.SymbolOptions.UncheckDisk(vButtons, BaseLibNet2020.AddinTree.UncheckDisk(vButtons) - j - BaseLibNet2020.ConfigStream.UncheckDisk(128));
                SimpleButton sb = BaseLibNet2020.PaneStack.UncheckDisk();
                BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(BaseLibNet2020.PcitureConverter.UncheckDisk(this.buttonDetails)), sb);
                BaseLibNet2020.ActivatorLoader.UncheckDisk(sb, left);
                BaseLibNet2020.SolutionTable.UncheckDisk(sb, BaseLibNet2020.MemoryTable.UncheckDisk(this.buttonDetails));
                BaseLibNet2020.CommandFactory.BuildQueue(sb, wButtonSize);
                BaseLibNet2020.IconAttribute.UncheckDisk(sb, BaseLibNet2020.ImageContext.UncheckDisk(this.buttonDetails));
                BaseLibNet2020.ConfigAttribute.UncheckDisk(sb, BaseLibNet2020.ConfigStream.UncheckDisk(132) != 0);
                BaseLibNet2020.PaneContext.UncheckDisk(sb, button.caption);
                BaseLibNet2020.VectorOptions.UncheckDisk(sb, BaseLibNet2020.Store.UncheckDisk(this.buttonDetails));
                BaseLibNet2020.ControlTree.UncheckDisk(sb, new EventHandler(this.Button_Click));
                // The stored index counts down from the list size, and Button_Click and the
                // default/cancel checks below read this value back.
                BaseLibNet2020.ReferenceInvoker.UncheckDisk(sb, BaseLibNet2020.AddinTree.UncheckDisk(vButtons) - j);
                BaseLibNet2020.ReferenceProvider.UncheckDisk(sb, button.result);
                BaseLibNet2020.QueueFactory.UncheckDisk(sb, BaseLibNet2020.AddinTree.UncheckDisk(vButtons) - j);
                // The default test runs first and the cancel test sits in an else branch. A button
                // matching both iDefault and iCancel becomes only the default button.
                if (BaseLibNet2020.AddinEditor.UncheckDisk(BaseLibNet2020.MemorySite.UncheckDisk(sb)) - BaseLibNet2020.ConfigStream.UncheckDisk(136) == this.defaultButtonIndex)
                {
                    this.defaultButton = sb;
                    BaseLibNet2020.GroupCollection.UncheckDisk(this, this.defaultButton);
                    BaseLibNet2020.DatabaseEditor.UncheckDisk(sb, BaseLibNet2020.ConfigStream.UncheckDisk(140) != 0);
                }
                else if (BaseLibNet2020.AddinEditor.UncheckDisk(BaseLibNet2020.MemorySite.UncheckDisk(sb)) - BaseLibNet2020.ConfigStream.UncheckDisk(144) == iCancel)
                {
                    this.cancelButton = sb;
                    BaseLibNet2020.StreamDesigner.UncheckDisk(this, this.cancelButton);
                }
                BaseLibNet2020.OptionsStack.UncheckDisk(this.buttons, sb);
            }
            // The form width is the larger of its current width and a value that grows with the
            // button count, so many buttons widen the dialog but few never shrink it.
            BaseLibNet2020.CommandFactory.UncheckDisk(this, BaseLibNet2020.DriveOptions.UncheckDisk(BaseLibNet2020.SelectionConverter.UncheckDisk(this), (this.number + BaseLibNet2020.ConfigStream.UncheckDisk(152)) * wButtonSize + (this.number * BaseLibNet2020.ConfigStream.UncheckDisk(156))));
            // Called directly to size the form to the texts set above, because the caption's
            // change handler may not fire before showing.
            this.AdjustLayout(this, BaseLibNet2020.ImageConverter.activeManager);
            return BaseLibNet2020.NodeQueue.UncheckDisk(this);
        }

        public void Error(string caption, string text)
        {
            List<Button> allButtons = BaseLibNet2020.StoreInvoker.UncheckDisk();
            BaseLibNet2020.ConnectionProvider.UncheckDisk(allButtons, BaseLibNet2020.Database.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(51), (DialogResult) BaseLibNet2020.ConfigStream.UncheckDisk(160)));
            DialogResult result = this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(164), caption, null, text, allButtons, BaseLibNet2020.ConfigStream.UncheckDisk(168), BaseLibNet2020.ConfigStream.UncheckDisk(172), BaseLibNet2020.ConfigStream.UncheckDisk(176), BaseLibNet2020.PaneService.UncheckDisk());
        }

        public DialogResult Error(string caption, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(180), caption, null, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        public DialogResult Msg(string caption, string text, List<Button> vButtons, int wButtonSize, int iDefault, int iCancel, Icon icon)
        {
            return this.ShowMessage((MessageKind) BaseLibNet2020.ConfigStream.UncheckDisk(184), caption, null, text, vButtons, wButtonSize, iDefault, iCancel, icon);
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose, never from the
        /// finalizer path; the base class is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                BaseLibNet2020.Method.UncheckDisk(this.components);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = BaseLibNet2020.ReferenceCollection.UncheckDisk(BaseLibNet2020.Emulator.UncheckDisk(BaseLibNet2020.PluginToken.UncheckDisk()));
            this.panelMessage = BaseLibNet2020.BitmapCollection.UncheckDisk();
            this.buttonOk = BaseLibNet2020.PaneStack.UncheckDisk();
            this.buttonCancel = BaseLibNet2020.PaneStack.UncheckDisk();
            this.panel2 = BaseLibNet2020.DiskSerializer.UncheckDisk();
            this.labelCaption = BaseLibNet2020.PcitureLayout.UncheckDisk();
            this.labelText = BaseLibNet2020.PcitureLayout.UncheckDisk();
            this.picture = BaseLibNet2020.ConditionLoader.UncheckDisk();
            this.panel1 = BaseLibNet2020.BitmapCollection.UncheckDisk();
            this.chekEdit = BaseLibNet2020.Form.UncheckDisk();
            this.buttonDetails = BaseLibNet2020.PaneStack.UncheckDisk();
            this.textBox = BaseLibNet2020.ResourceLoader.UncheckDisk();
            BaseLibNet2020.StubEventArgs.UncheckDisk(this.panelMessage);
            BaseLibNet2020.StreamAttribute.UncheckDisk(this.panel2);
            BaseLibNet2020.StubEventArgs.UncheckDisk(this.panel2);
            BaseLibNet2020.StreamAttribute.UncheckDisk(this.picture);
            BaseLibNet2020.StubEventArgs.UncheckDisk(this.panel1);
            BaseLibNet2020.StreamAttribute.UncheckDisk(BaseLibNet2020.Process.UncheckDisk(this.chekEdit));
            BaseLibNet2020.StreamAttribute.UncheckDisk(BaseLibNet2020.DomainLayout.UncheckDisk(this.textBox));
            BaseLibNet2020.ActivatorInvoker.UncheckDisk(this);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panelMessage), this.buttonOk);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panelMessage), this.buttonCancel);
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.panelMessage, BaseLibNet2020.AddinStream.UncheckDisk(56));
            BaseLibNet2020.QueueQueue.BuildQueue(this.panelMessage, BaseLibNet2020.AddinStream.UncheckDisk(56));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.buttonOk, BaseLibNet2020.AddinStream.UncheckDisk(79));
            BaseLibNet2020.DiskSet.BuildQueue(this.buttonOk, BaseLibNet2020.ConfigStream.UncheckDisk(188) != 0);
            BaseLibNet2020.QueueQueue.BuildQueue(this.buttonOk, BaseLibNet2020.AddinStream.UncheckDisk(79));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.buttonCancel, BaseLibNet2020.AddinStream.UncheckDisk(98));
            BaseLibNet2020.DiskSet.BuildQueue(this.buttonCancel, BaseLibNet2020.ConfigStream.UncheckDisk(192) != 0);
            BaseLibNet2020.QueueQueue.BuildQueue(this.buttonCancel, BaseLibNet2020.AddinStream.UncheckDisk(98));
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panel2), this.labelCaption);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panel2), this.labelText);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panel2), this.picture);
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.panel2, BaseLibNet2020.AddinStream.UncheckDisk(121));
            BaseLibNet2020.QueueQueue.BuildQueue(this.panel2, BaseLibNet2020.AddinStream.UncheckDisk(121));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.labelCaption, BaseLibNet2020.AddinStream.UncheckDisk(138));
            BaseLibNet2020.OptionsSettings.UncheckDisk(this.labelCaption, BaseLibNet2020.AddinLoader.UncheckDisk());
            BaseLibNet2020.QueueQueue.BuildQueue(this.labelCaption, BaseLibNet2020.AddinStream.UncheckDisk(138));
            BaseLibNet2020.PageProvider.UncheckDisk(this.labelCaption, new EventHandler(this.AdjustLayout));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.labelText, BaseLibNet2020.AddinStream.UncheckDisk(159));
            BaseLibNet2020.OptionsSettings.UncheckDisk(this.labelText, BaseLibNet2020.AddinLoader.UncheckDisk());
            BaseLibNet2020.QueueQueue.BuildQueue(this.labelText, BaseLibNet2020.AddinStream.UncheckDisk(159));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.picture, BaseLibNet2020.AddinStream.UncheckDisk(178));
            BaseLibNet2020.QueueQueue.BuildQueue(this.picture, BaseLibNet2020.AddinStream.UncheckDisk(178));
            BaseLibNet2020.BitmapSettings.UncheckDisk(this.picture, BaseLibNet2020.ConfigStream.UncheckDisk(196) != 0);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panel1), this.chekEdit);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.UncheckDisk(this.panel1), this.buttonDetails);
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.panel1, BaseLibNet2020.AddinStream.UncheckDisk(201));
            BaseLibNet2020.QueueQueue.BuildQueue(this.panel1, BaseLibNet2020.AddinStream.UncheckDisk(201));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.chekEdit, BaseLibNet2020.AddinStream.UncheckDisk(226));
            BaseLibNet2020.QueueQueue.BuildQueue(this.chekEdit, BaseLibNet2020.AddinStream.UncheckDisk(226));
            BaseLibNet2020.OutlineResolver.UncheckDisk(BaseLibNet2020.Process.UncheckDisk(this.chekEdit), BaseLibNet2020.IconManager.UncheckDisk(resources, BaseLibNet2020.AddinStream.UncheckDisk(249)));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.buttonDetails, BaseLibNet2020.AddinStream.UncheckDisk(310));
            BaseLibNet2020.DiskSet.BuildQueue(this.buttonDetails, BaseLibNet2020.ConfigStream.UncheckDisk(200) != 0);
            BaseLibNet2020.QueueQueue.BuildQueue(this.buttonDetails, BaseLibNet2020.AddinStream.UncheckDisk(310));
            BaseLibNet2020.ControlTree.UncheckDisk(this.buttonDetails, new EventHandler(this.ButtonDetails_Click));
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this.textBox, BaseLibNet2020.AddinStream.UncheckDisk(337));
            BaseLibNet2020.QueueQueue.BuildQueue(this.textBox, BaseLibNet2020.AddinStream.UncheckDisk(337));
            BaseLibNet2020.MethodEventArgs.UncheckDisk(BaseLibNet2020.DomainLayout.UncheckDisk(this.textBox), BaseLibNet2020.ConfigStream.UncheckDisk(204) != 0);
            BaseLibNet2020.PaneLayout.UncheckDisk(BaseLibNet2020.PaneScope.UncheckDisk(this), BaseLibNet2020.ControlScope.UncheckDisk());
            BaseLibNet2020.ActivatorDictionary.UncheckDisk(BaseLibNet2020.StreamStream.UncheckDisk(BaseLibNet2020.PaneScope.UncheckDisk(this)), BaseLibNet2020.ConfigStream.UncheckDisk(208) != 0);
            BaseLibNet2020.DatabaseLayout.UncheckDisk(resources, this, BaseLibNet2020.AddinStream.UncheckDisk(370));
            BaseLibNet2020.DiskSet.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(212) != 0);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.BuildQueue(this), this.textBox);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.BuildQueue(this), this.panel1);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.BuildQueue(this), this.panel2);
            BaseLibNet2020.ImageSerializer.UncheckDisk(BaseLibNet2020.AspectResolver.BuildQueue(this), this.panelMessage);
            BaseLibNet2020.ServerProvider.UncheckDisk(this, (FormBorderStyle) BaseLibNet2020.ConfigStream.UncheckDisk(216));
            BaseLibNet2020.ToolboxFactory.UncheckDisk(BaseLibNet2020.PluginDesigner.UncheckDisk(this), BaseLibNet2020.AddinStream.UncheckDisk(381));
            BaseLibNet2020.ServerDictionary.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(220) != 0);
            BaseLibNet2020.BuilderInvoker.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(224) != 0);
            BaseLibNet2020.QueueQueue.UncheckDisk(this, BaseLibNet2020.AddinStream.UncheckDisk(392));
            BaseLibNet2020.NodeTree.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(228) != 0);
            BaseLibNet2020.FileEditor.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(232) != 0);
            BaseLibNet2020.DatabaseService.UncheckDisk(this, new EventHandler(this.Message_Load));
            BaseLibNet2020.StoreEditor.UncheckDisk(this.panelMessage, BaseLibNet2020.ConfigStream.UncheckDisk(236) != 0);
            BaseLibNet2020.DiskProvider.UncheckDisk(this.panel2);
            BaseLibNet2020.StoreEditor.UncheckDisk(this.panel2, BaseLibNet2020.ConfigStream.UncheckDisk(240) != 0);
            BaseLibNet2020.CommandLayout.UncheckDisk(this.panel2);
            BaseLibNet2020.DiskProvider.UncheckDisk(this.picture);
            BaseLibNet2020.StoreEditor.UncheckDisk(this.panel1, BaseLibNet2020.ConfigStream.UncheckDisk(244) != 0);
            BaseLibNet2020.DiskProvider.UncheckDisk(BaseLibNet2020.Process.UncheckDisk(this.chekEdit));
            BaseLibNet2020.DiskProvider.UncheckDisk(BaseLibNet2020.DomainLayout.UncheckDisk(this.textBox));
            BaseLibNet2020.VectorDesigner.UncheckDisk(this, BaseLibNet2020.ConfigStream.UncheckDisk(248) != 0);
        }

        /// <summary>
        /// Also hooked to the caption label's change event. The form, the memo and the message
        /// panel all grow by the same height delta as panel2, which keeps their relative layout;
        /// panel2 is resized last so that delta is measured before it changes.
        /// </summary>
        private void AdjustLayout(object sender, EventArgs e)
        {
            int textWidth = BaseLibNet2020.DriveOptions.UncheckDisk(BaseLibNet2020.SelectionConverter.BuildQueue(this.labelCaption), BaseLibNet2020.SelectionConverter.BuildQueue(this.labelText));
            // Width must fit the wider of caption and text plus the picture's right edge, and is
            // never less than panel2's current width.
            int newWidth = BaseLibNet2020.DriveOptions.UncheckDisk(BaseLibNet2020.SelectionConverter.BuildQueue(this.panel2), textWidth + BaseLibNet2020.DatabaseType.UncheckDisk(this.picture) + BaseLibNet2020.SelectionConverter.BuildQueue(this.picture) + BaseLibNet2020.ConfigStream.UncheckDisk(252));
            int newHeight = BaseLibNet2020.DriveOptions.UncheckDisk(BaseLibNet2020.ImageContext.UncheckDisk(this.panel2), BaseLibNet2020.ImageContext.UncheckDisk(this.labelText) + BaseLibNet2020.MemoryTable.UncheckDisk(this.labelText) + BaseLibNet2020.ConfigStream.UncheckDisk(256));
            // This makes sure the button row, sized from the details button width and the button
            // count, also fits.
            newWidth = BaseLibNet2020.DriveOptions.UncheckDisk(newWidth, (this.number + BaseLibNet2020.ConfigStream.UncheckDisk(260)) * BaseLibNet2020.SelectionConverter.BuildQueue(this.buttonDetails) + BaseLibNet2020.ConfigStream.UncheckDisk(264));
            BaseLibNet2020.CommandFactory.UncheckDisk(this, BaseLibNet2020.SelectionConverter.UncheckDisk(this) + (newWidth - BaseLibNet2020.SelectionConverter.BuildQueue(this.panel2)));
            BaseLibNet2020.IconAttribute.BuildQueue(this, BaseLibNet2020.ImageContext.BuildQueue(this) + (newHeight - BaseLibNet2020.ImageContext.UncheckDisk(this.panel2)));
            MemoEdit thatMemoEdit = this.textBox;
            BaseLibNet2020.SolutionTable.UncheckDisk(thatMemoEdit, BaseLibNet2020.MemoryTable.UncheckDisk(thatMemoEdit) + (newHeight - BaseLibNet2020.ImageContext.UncheckDisk(this.panel2)));
            Panel thatPanel = this.panelMessage;
            BaseLibNet2020.SolutionTable.UncheckDisk(thatPanel, BaseLibNet2020.MemoryTable.UncheckDisk(thatPanel) + (newHeight - BaseLibNet2020.ImageContext.UncheckDisk(this.panel2)));
            BaseLibNet2020.IconAttribute.UncheckDisk(this.panel2, newHeight);
        }

        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            // Toggles the flag. The memo and message panel are then shown or hidden together, and
            // the form height changes by a fixed step in the matching direction.
            this.detailsVisible = (this.detailsVisible ? 1 : 0) == BaseLibNet2020.ConfigStream.UncheckDisk(268);
            BaseLibNet2020.ConfigAttribute.UncheckDisk(this.textBox, this.detailsVisible);
            BaseLibNet2020.ConfigAttribute.UncheckDisk(this.panelMessage, this.detailsVisible);
            int height = BaseLibNet2020.ImageContext.BuildQueue(this);
            int factor;
            if (!this.detailsVisible)
            {
                factor = BaseLibNet2020.ConfigStream.UncheckDisk(272);
            }
            else
            {
                factor = BaseLibNet2020.ConfigStream.UncheckDisk(276);
            }
            BaseLibNet2020.IconAttribute.BuildQueue(this, height + factor * BaseLibNet2020.ConfigStream.UncheckDisk(280));
            string resourceName = BaseLibNet2020.AddinStream.UncheckDisk(407);
            // The details button caption is built from the same resource string with a different
            // part added for each state.
            BaseLibNet2020.PaneContext.UncheckDisk(this.buttonDetails, this.detailsVisible ? BaseLibNet2020.ControlStream.UncheckDisk(BaseLibNet2020.AddinStream.UncheckDisk(427), resourceName) : BaseLibNet2020.ControlStream.UncheckDisk(resourceName, BaseLibNet2020.AddinStream.UncheckDisk(422)));
        }

        /// <summary>
        /// Runs for every generated button. It raises OnButtonPressed only when the sender is a
        /// SimpleButton, its stored index is non-zero and a handler is attached; otherwise the
        /// click does nothing here.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            SimpleButton thatSimpleButton = BaseLibNet2020.ToolboxStream.UncheckDisk(sender);
            if (thatSimpleButton == null)
            {
                return;
            }
            // The index stored on the button when it was created in ShowMessage. Zero marks a
            // button that should not raise the event.
            int index = BaseLibNet2020.AddinEditor.UncheckDisk(BaseLibNet2020.MemorySite.UncheckDisk(thatSimpleButton));
            if (index == 0)
            {
                return;
            }
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a null invocation.
            ButtonPressedEventHandler handler = this.OnButtonPressed;
            if (handler == null)
            {
                return;
            }
            // The event receives the stored index shifted by the same offset ShowMessage uses when
            // it compares an index with iDefault and iCancel.
            BaseLibNet2020.EditorSite.UncheckDisk(handler, thatSimpleButton, index - BaseLibNet2020.ConfigStream.UncheckDisk(284));
        }

        /// <summary>
        /// The default and cancel buttons are assigned again at load, because these form properties
        /// are set against a form that may not have been ready while ShowMessage ran.
        /// </summary>
        private void Message_Load(object sender, EventArgs e)
        {
            if (this.defaultButton != null)
            {
                BaseLibNet2020.BookmarkStream.UncheckDisk(this.defaultButton);
            }
            BaseLibNet2020.GroupCollection.UncheckDisk(this, this.defaultButton);
            BaseLibNet2020.StreamDesigner.UncheckDisk(this, this.cancelButton);
            // Finds the leftmost generated button. The i == 0 test seeds the minimum with the
            // first button, whatever the initial value.
            int minLeft = BaseLibNet2020.ConfigStream.UncheckDisk(288);
            for (int i = BaseLibNet2020.ConfigStream.UncheckDisk(292); i < BaseLibNet2020.SolutionLayout.UncheckDisk(this.buttons); i += BaseLibNet2020.ConfigStream.UncheckDisk(296))
            {
                int buttonLeft = BaseLibNet2020.DatabaseType.UncheckDisk(BaseLibNet2020.DeploymentService.UncheckDisk(this.buttons, i));
                if ((i == 0) || (minLeft > buttonLeft))
                {
                    minLeft = buttonLeft;
                }
            }
            // If the visible check box would reach into the button row, it is moved down by a
            // button height, and the panel and form grow to make room.
            if (BaseLibNet2020.StoreCollection.UncheckDisk(this.chekEdit) && (this.buttons != null))
            {
                if ((BaseLibNet2020.DatabaseType.UncheckDisk(this.chekEdit) + BaseLibNet2020.SelectionConverter.BuildQueue(this.chekEdit)) >= (minLeft - BaseLibNet2020.ConfigStream.UncheckDisk(300)))
                {
                    int buttonHeight = BaseLibNet2020.ImageContext.UncheckDisk(this.buttonDetails);
                    BaseLibNet2020.SolutionTable.UncheckDisk(this.chekEdit, BaseLibNet2020.MemoryTable.UncheckDisk(this.chekEdit) + (BaseLibNet2020.ConfigStream.UncheckDisk(304) + BaseLibNet2020.ImageContext.UncheckDisk(this.buttonDetails)));
                    BaseLibNet2020.IconAttribute.UncheckDisk(this.panel1, BaseLibNet2020.ImageContext.UncheckDisk(this.panel1) + buttonHeight);
                    BaseLibNet2020.IconAttribute.BuildQueue(this, BaseLibNet2020.ImageContext.BuildQueue(this) + buttonHeight);
                    BaseLibNet2020.SolutionTable.UncheckDisk(this.chekEdit, BaseLibNet2020.MemoryTable.UncheckDisk(this.chekEdit));
                    BaseLibNet2020.IconAttribute.UncheckDisk(this.panel1, BaseLibNet2020.ImageContext.UncheckDisk(this.panel1) + BaseLibNet2020.ConfigStream.UncheckDisk(308));
                    BaseLibNet2020.IconAttribute.BuildQueue(this, BaseLibNet2020.ImageContext.BuildQueue(this) + BaseLibNet2020.ConfigStream.UncheckDisk(312));
                }
            }
            BaseLibNet2020.RegistryTree.UncheckDisk(this);
        }

        /// <summary>
        /// A button description: the caption is shown and the result is stored on the generated
        /// button. The caption-only constructor leaves result at DialogResult.None.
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
        /// iButton is the button's stored index after the offset applied in Button_Click.
        /// </summary>
        public delegate void ButtonPressedEventHandler(object sender, int iButton);

        internal enum MessageKind
        {
            Error,
            Normal
        }
    }
}
