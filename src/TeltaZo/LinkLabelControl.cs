using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Text.Internal;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using BaseLibNet2020;
using Process = System.Diagnostics.Process;

namespace TeltaZo {
    /// <summary>
    /// Label that keeps a list of links parsed from its text and tracks the one being pressed
    /// between mouse down and mouse up.
    /// </summary>
    public class LinkLabelControl : LabelControl {

        internal static String activeManager;
        internal static String nameHeader;

        /// <summary>
        /// Filled only by ParseLinks and emptied before each parse, so it reflects the most
        /// recently parsed text.
        /// </summary>
        private List<PaneStream> m_links;
        private PaneStream m_selectedLink;

        public LinkLabelControl()
        {
            m_links = new List<PaneStream>();
        }

        internal List<PaneStream> Links
        {
            get { return m_links; }
        }

        /// <summary>
        /// Only a change of value takes the call below, so setting the same link again does nothing
        /// further.
        /// </summary>
        internal PaneStream SelectedLink
        {
            get { return m_selectedLink; }
            set
            {
                if (m_selectedLink != value) {
                    m_selectedLink = value;
                    EditorLayout.UncheckDisk(this);
                }
            }
        }

        /// <summary>
        /// The setter parses links before handing the value on, so the list matches the new text by
        /// the time it is stored.
        /// </summary>
        public override string Text
        {
            get {
                return base.Text;
            }
            set {
                if (OutlineSite.UncheckDisk(this)) { ParseText(value); }
                base.Text = value;
            }
        }

        /// <summary>
        /// When the early check holds, the old list is kept as it was, so the links can differ from
        /// the current text.
        /// </summary>
        private void ParseText(string text) {
            if(DesignMode) { return; }

            MenuItemToken.UncheckDisk(m_links);
            ParseLinks(text);
        }

        /// <summary>
        /// Handles one link per call, then recurses on the remainder of the text after the closing
        /// marker. Each link therefore costs one stack frame, and a very long text with many links
        /// deepens the recursion.
        /// </summary>
        private void ParseLinks(String text) {
            int openIndex = AspectProvider.UncheckDisk(text, AddinStream.UncheckDisk(2193));
            // Returning here ends the recursion when no opening marker is left.
            if (openIndex == ConfigStream.UncheckDisk(5904)) { return; }
            int closeIndex = AspectProvider.UncheckDisk(text, AddinStream.UncheckDisk(2206));
            // An opening marker with no closing marker is ignored along with the rest of the text.
            if(closeIndex == ConfigStream.UncheckDisk(5908)) { return; }

            // Skips past the opening marker, so the link begins at its first character.
            int linkStart = openIndex + ToolboxSettings.BuildQueue(AddinStream.UncheckDisk(2193));

            int nextIndex = DatabaseResolver.UncheckDisk(text, AddinStream.UncheckDisk(1312), linkStart);
            int linkEnd = DatabaseResolver.UncheckDisk(text, AddinStream.UncheckDisk(1304), linkStart);
            // If the first of these two markers comes before the end of the link, the whole
            // remainder is dropped, not only this link.
            if (nextIndex < linkEnd) { return; }

            // The caption runs from just past the link's end to the closing marker. Both lengths
            // are derived from these indices, so markers in the wrong order give a negative
            // length.
            string link = CommandContext.UncheckDisk(text, linkStart, linkEnd - linkStart);
            string caption = CommandContext.UncheckDisk(text, (linkEnd + ConfigStream.UncheckDisk(5912)), (closeIndex - linkEnd - ConfigStream.UncheckDisk(5916)));

            // New links start with the visited state given by this constant. Re-parsing the text
            // resets any visited flags set by earlier clicks.
            AddLink(link, caption, ConfigStream.UncheckDisk(5920) != 0);

            ParseLinks(WindowEventArgs.UncheckDisk(text, closeIndex + ToolboxSettings.BuildQueue(AddinStream.UncheckDisk(2206))));
        }

        private void AddLink(String link, String caption, bool visited) {
            PaneStream data = new PaneStream(caption, link, visited);
            NetworkResolver.UncheckDisk(m_links, data);
        }

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            if (DesignMode) { return RegistryType.UncheckDisk(this); }
            return PageLayout.UncheckDisk(this);
        }
        /// <summary>
        /// The base handler runs first, so normal mouse handling happens even when link handling
        /// returns early.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            if(DesignMode) { return; }
            if(OutlineSite.UncheckDisk(this)) { UpdateCursor(e); }
        }
        private void UpdateCursor(MouseEventArgs e) {
            if ((GetLinkAt(e) != null)) {
                ClientCollection.UncheckDisk(BookmarkSet.UncheckDisk());
            } else { ClientCollection.UncheckDisk(ActivitySet.UncheckDisk()); }
        }

        /// <summary>
        /// Matches on caption text, not on position. Two links with the same caption resolve to the
        /// first in the list.
        /// </summary>
        private PaneStream GetLinkAt(MouseEventArgs e) {
            string text = GetTextAt(e);

            // Empty text means the pointer is over no text block, so no link is looked up.
            if (ConditionProvider.UncheckDisk(text, string.Empty) == false)
            {
                List<PaneStream>.Enumerator enumerator = ToolbarManager.UncheckDisk(Links);
                try
                {
                    while (XmlFileEditor.UncheckDisk(ref enumerator))
                    {
                        PaneStream item = ActionQueue.UncheckDisk(ref enumerator);
                        if (NodeAttribute.UncheckDisk(item.Caption, text)) { return item; }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the text blocks and their bounds through reflection, using the same instance for
        /// both. The two lists are read by the same index, so they must stay the same length and
        /// order.
        /// </summary>
        private string GetTextAt(MouseEventArgs e) {
            List<StringBlock> blocks = TextFileProvider.UncheckDisk(ProjectStream.UncheckDisk(SelectionStack.UncheckDisk(DirectoryManager.BuildQueue(StubResolver.UncheckDisk(ViewInfo)), AddinStream.UncheckDisk(2221), (BindingFlags)ConfigStream.UncheckDisk(5924)), StubResolver.UncheckDisk(ViewInfo), PartitionInvoker.activeManager));
            List<Rectangle> blockBounds = PaneInvoker.UncheckDisk(ProjectStream.UncheckDisk(SelectionStack.UncheckDisk(DirectoryManager.BuildQueue(StubResolver.UncheckDisk(ViewInfo)), AddinStream.UncheckDisk(2234), (BindingFlags)ConfigStream.UncheckDisk(5928)), StubResolver.UncheckDisk(ViewInfo), PartitionInvoker.activeManager));

            // Returns the first block whose bounds contain the pointer, or empty when none do.
            for (int i = (int)ConfigStream.UncheckDisk(5932); i < ContextService.UncheckDisk(blockBounds); i += ConfigStream.UncheckDisk(5936))
            {
                Rectangle bounds = StoreHelper.UncheckDisk(blockBounds, i);
                if (ProcessSite.UncheckDisk(ref bounds, AssemblyManager.UncheckDisk(e))) { return PcitureList.UncheckDisk(SolutionDesigner.UncheckDisk(blocks, i)); }
            }

            return String.Empty;
        }

        /// <summary>
        /// Only records the pressed link; opening waits for mouse up, so a press that finds no link
        /// leaves any earlier selection as it was.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

            if(DesignMode) { return; }

            if(OutlineSite.UncheckDisk(this)) {
                PaneStream selectedItem = GetLinkAt(e);
                if(selectedItem != null) { SelectedLink = selectedItem; }
            }
        }
        /// <summary>
        /// The link is opened before it is marked visited and the selection is replaced, so a
        /// failure to open still marks it visited.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            if (DesignMode) { return; }

            if (SelectedLink != null) {
                OpenLink();
                SelectedLink.Visited = ConfigStream.UncheckDisk(5940) != 0;
                SelectedLink = DirectoryScope.activeManager;
            }
        }

        /// <summary>
        /// The started process is not kept: its handle is released at once. Any exception is caught
        /// and shown to the user rather than passed to the caller.
        /// </summary>
        private void OpenLink() {
            try {
                Process process = SymbolSerializer.UncheckDisk(ToolboxInfo.UncheckDisk(SelectedLink.Link));
                process?.Dispose();
            }
            catch (Exception err) {
                DialogResult result = IconQueue.UncheckDisk(ImageAttribute.UncheckDisk(err));
            }
        }
        
        /// <summary>
        /// The proposed size is first adjusted for the auto-size mode. The text is then measured,
        /// padding is added on each axis, and the size limits are applied.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            LabelAutoSizeMode autoSizeMode = ConfigSerializer.UncheckDisk(this);
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5944))
            {
                if (IconCollection.UncheckDisk(ref proposedSize) == ConfigStream.UncheckDisk(5948))
                {
                    StoreService.UncheckDisk(ref proposedSize, (int)ConfigStream.UncheckDisk(5952));
                }
                if (QueueOptions.UncheckDisk(ref proposedSize) == ConfigStream.UncheckDisk(5956))
                {
                    ConfigOptions.UncheckDisk(ref proposedSize, (int)ConfigStream.UncheckDisk(5960));
                }
            }
            else if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5964))
            {
                if (IconCollection.UncheckDisk(ref proposedSize) == ConfigStream.UncheckDisk(5968) || IconCollection.UncheckDisk(ref proposedSize) == ConfigStream.UncheckDisk(5972))
                {
                    StoreService.UncheckDisk(ref proposedSize, SelectionConverter.UncheckDisk(this));
                }
            }
            ToolboxDictionary.UncheckDisk(ViewInfo);
            Size size = ConnectionSet.UncheckDisk(ViewInfo, LineSettings.UncheckDisk(ViewInfo, CommandAttribute.UncheckDisk(ViewInfo), ConfigStream.UncheckDisk(5976) != 0, autoSizeMode, IconCollection.UncheckDisk(ref proposedSize)));
            int width = IconCollection.UncheckDisk(ref size);
            Padding padding = MethodStream.UncheckDisk(this);
            int paddingLeft = OptionsScope.UncheckDisk(ref padding);
            padding = MethodStream.UncheckDisk(this);
            // Width becomes the measured width plus left and right padding. For example, 100 plus
            // paddings of 3 and 3 gives 106.
            StoreService.UncheckDisk(ref size, (int)(width + (paddingLeft + ContextDictionary.UncheckDisk(ref padding))));
            int height = QueueOptions.UncheckDisk(ref size);
            padding = MethodStream.UncheckDisk(this);
            int paddingTop = DriveResolver.UncheckDisk(ref padding);
            padding = MethodStream.UncheckDisk(this);
            ConfigOptions.UncheckDisk(ref size, (int)(height + (paddingTop + BuilderDictionary.UncheckDisk(ref padding))));
            // Limits apply after padding, so the padding counts against the limits.
            size = this.ApplySizeLimits(size);
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5980))
            {
                // These modes keep the proposed width and take only the measured height.
                return new Size(IconCollection.UncheckDisk(ref proposedSize), QueueOptions.UncheckDisk(ref size));
            }
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5984))
            {
                return size;
            }
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5988))
            {
                return new Size(IconCollection.UncheckDisk(ref proposedSize), QueueOptions.UncheckDisk(ref size));
            }
            return base.GetPreferredSize(size);
        }
        /// <summary>
        /// Each limit applies only when it is set above the compared constant. Otherwise that axis
        /// is left alone, and the second limit is applied to both axes in all cases.
        /// </summary>
        private Size ApplySizeLimits(Size size) {
            Size limit = PackageEditor.UncheckDisk(this);
            if (IconCollection.UncheckDisk(ref limit) > ConfigStream.UncheckDisk(5992))
            {
                limit = PackageEditor.UncheckDisk(this);
                StoreService.UncheckDisk(ref size, (int)PcitureEditor.UncheckDisk(IconCollection.UncheckDisk(ref limit), IconCollection.UncheckDisk(ref size)));
            }
            limit = PackageEditor.UncheckDisk(this);
            if (QueueOptions.UncheckDisk(ref limit) > ConfigStream.UncheckDisk(5996))
            {
                limit = PackageEditor.UncheckDisk(this);
                ConfigOptions.UncheckDisk(ref size, (int)PcitureEditor.UncheckDisk(QueueOptions.UncheckDisk(ref limit), QueueOptions.UncheckDisk(ref size)));
            }
            limit = ProcessEditor.UncheckDisk(this);
            StoreService.UncheckDisk(ref size, (int)DriveOptions.UncheckDisk(IconCollection.UncheckDisk(ref limit), IconCollection.UncheckDisk(ref size)));
            limit = ProcessEditor.UncheckDisk(this);
            ConfigOptions.UncheckDisk(ref size, (int)DriveOptions.UncheckDisk(QueueOptions.UncheckDisk(ref limit), QueueOptions.UncheckDisk(ref size)));
            return size;
        }
        
        protected LinkLabelControlViewInfo ViewInfo {
            get { return MenuType.UncheckDisk(base.ViewInfo);}
        }
    }
}
