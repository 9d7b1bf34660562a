/*
 * Extends a DevExpress label so that marked-up link sections in its text become clickable. Setting
 * Text with AllowHtmlString on parses each section into a LinkData in Links, and the companion
 * view info rewrites those sections for display according to each link's state. A mouse press over
 * a link caption records it as SelectedLink, and the release starts its target, marks it visited
 * and clears the selection, whose repaint restyles it. Hit-testing reads the drawn text blocks and
 * their bounds from the view info through reflection.
 */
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

namespace TeltaZo {
    public class LinkLabelControl : LabelControl {

        internal static String activeManager;
        internal static String nameHeader;

        /// <summary>
        /// Rebuilt on each parse and read by LinkLabelControlViewInfo.DisplayText on every paint.
        /// </summary>
        private List<LinkData> m_links;
        private LinkData m_selectedLink;

        public LinkLabelControl()
        {
            m_links = new List<LinkData>();
        }

        internal List<LinkData> Links
        {
            get { return m_links; }
        }

        internal LinkData SelectedLink
        {
            get { return m_selectedLink; }
            set
            {
                if (m_selectedLink != value) {
                    m_selectedLink = value;
                    // The repaint lets DisplayText restyle the newly selected link; assigning the
                    // current link again skips it.
                    this.Refresh();
                }
            }
        }

        public override string Text
        {
            get {
                return base.Text;
            }
            set {
                // With AllowHtmlString off, Links keep whatever the last parse left in them.
                if (this.AllowHtmlString) { ParseText(value); }
                base.Text = value;
            }
        }

        private void ParseText(string text) {
            // In design mode even the Clear is skipped, so Links keep their earlier contents.
            if(DesignMode) { return; }

            m_links.Clear();
            ParseLinks(text);
        }

        private void ParseLinks(String text) {
            // Parsing stops when either the open marker or the close marker search gives the
            // configured not-found result, keeping only the links already added.
            int openIndex = text.IndexOf(AddinStream.UncheckDisk(2193));
            if (openIndex == ConfigStream.UncheckDisk(5904)) { return; }
            int closeIndex = text.IndexOf(AddinStream.UncheckDisk(2206));
            if(closeIndex == ConfigStream.UncheckDisk(5908)) { return; }

            int linkStart = openIndex + AddinStream.UncheckDisk(2193).Length;

            // The target runs from just after the open marker to the next end-of-link marker; if
            // the other searched string comes before that end marker, parsing stops here.
            int nextIndex = text.IndexOf(AddinStream.UncheckDisk(1312), linkStart);
            int linkEnd = text.IndexOf(AddinStream.UncheckDisk(1304), linkStart);
            if (nextIndex < linkEnd) { return; }

            string link = text.Substring(linkStart, linkEnd - linkStart);
            // The caption is the text between the end-of-link marker and the close marker, trimmed
            // at both ends by configured offsets.
            string caption = text.Substring(linkEnd + ConfigStream.UncheckDisk(5912), closeIndex - linkEnd - ConfigStream.UncheckDisk(5916));

            AddLink(link, caption, ConfigStream.UncheckDisk(5920) != 0);

            // Recursing on the text after the close marker adds links in the order they appear,
            // and each call gets shorter text.
            ParseLinks(text.Substring(closeIndex + AddinStream.UncheckDisk(2206).Length));
        }

        private void AddLink(String link, String caption, bool visited) {
            LinkData data = new LinkData(caption, link, visited);
            m_links.Add(data);
        }

        protected override BaseStyleControlViewInfo CreateViewInfo() {
            if (DesignMode) { return new LabelControlViewInfo(this); }
            return new LinkLabelControlViewInfo(this);
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            if(DesignMode) { return; }
            if(this.AllowHtmlString) { UpdateCursor(e); }
        }
        private void UpdateCursor(MouseEventArgs e) {
            if ((GetLinkAt(e) != null)) {
                Cursor.Current = Cursors.Hand;
            } else { Cursor.Current = Cursors.Default; }
        }

        private LinkData GetLinkAt(MouseEventArgs e) {
            string text = GetTextAt(e);

            if (string.Equals(text, string.Empty) == false)
            {
                List<LinkData>.Enumerator enumerator = Links.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        LinkData item = enumerator.Current;
                        // Matching is by caption text alone, so links sharing a caption all
                        // resolve to the earliest one in the list.
                        if (item.Caption == text) { return item; }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

            return null;
        }

        private string GetTextAt(MouseEventArgs e) {
            // Reads two list properties of StringInfo by reflection; the loop below treats them as
            // parallel, so blocks[i] is the text drawn inside blockBounds[i].
            List<StringBlock> blocks = (List<StringBlock>)ViewInfo.StringInfo.GetType().GetProperty(AddinStream.UncheckDisk(2221), (BindingFlags)ConfigStream.UncheckDisk(5924)).GetValue(ViewInfo.StringInfo, null);
            List<Rectangle> blockBounds = (List<Rectangle>)ViewInfo.StringInfo.GetType().GetProperty(AddinStream.UncheckDisk(2234), (BindingFlags)ConfigStream.UncheckDisk(5928)).GetValue(ViewInfo.StringInfo, null);

            // The first block whose bounds contain the pointer wins; if none does, the empty
            // string makes GetLinkAt return null.
            for (int i = (int)ConfigStream.UncheckDisk(5932); i < blockBounds.Count; i += ConfigStream.UncheckDisk(5936))
            {
                Rectangle bounds = blockBounds[i];
                if (bounds.Contains(e.Location)) { return blocks[i].Text; }
            }

            return String.Empty;
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

            if(DesignMode) { return; }

            if(this.AllowHtmlString) {
                LinkData selectedItem = GetLinkAt(e);
                if(selectedItem != null) { SelectedLink = selectedItem; }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            if (DesignMode) { return; }

            // The link opens on release wherever the pointer is, as long as a press selected it.
            if (SelectedLink != null) {
                OpenLink();
                // Visited is set before the selection is cleared, so the repaint from clearing
                // SelectedLink already draws the visited styling.
                SelectedLink.Visited = ConfigStream.UncheckDisk(5940) != 0;
                SelectedLink = null;
            }
        }

        /// <summary>
        /// The started process is not kept: its handle is released at once. Any exception is caught
        /// and shown to the user rather than passed to the caller.
        /// </summary>
        private void OpenLink() {
            try {
                Process process = Process.Start(new ProcessStartInfo(SelectedLink.Link));
                process?.Dispose();
            }
            catch (Exception err) {
                MessageBox.Show(err.Message);
            }
        }
        
        public override Size GetPreferredSize(Size proposedSize)
        {
            LabelAutoSizeMode autoSizeMode = this.AutoSizeMode;
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5944))
            {
                if (proposedSize.Width == ConfigStream.UncheckDisk(5948))
                {
                    proposedSize.Width = (int)ConfigStream.UncheckDisk(5952);
                }
                if (proposedSize.Height == ConfigStream.UncheckDisk(5956))
                {
                    proposedSize.Height = (int)ConfigStream.UncheckDisk(5960);
                }
            }
            else if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5964))
            {
                if (proposedSize.Width == ConfigStream.UncheckDisk(5968) || proposedSize.Width == ConfigStream.UncheckDisk(5972))
                {
                    proposedSize.Width = this.Width;
                }
            }
            ViewInfo.UpdatePaintAppearance();
            // Measures DisplayText, the rewritten text rather than the raw Text, at the proposed
            // width, then adds padding and applies the size limits.
            Size size = ViewInfo.CalcSizeByTextSize(ViewInfo.CalcTextSize(ViewInfo.DisplayText, ConfigStream.UncheckDisk(5976) != 0, autoSizeMode, proposedSize.Width));
            Padding padding = this.Padding;
            size.Width += padding.Left + padding.Right;
            size.Height += padding.Top + padding.Bottom;
            size = this.ApplySizeLimits(size);
            // By mode, the result keeps the proposed width with the measured height, returns the
            // measured size, or passes the measured size to the base implementation.
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5980))
            {
                return new Size(proposedSize.Width, size.Height);
            }
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5984))
            {
                return size;
            }
            if (autoSizeMode == (LabelAutoSizeMode)ConfigStream.UncheckDisk(5988))
            {
                return new Size(proposedSize.Width, size.Height);
            }
            return base.GetPreferredSize(size);
        }
        /// <summary>
        /// A maximum dimension applies only above a configured threshold, and the minimum is
        /// applied last, so a minimum width of 120 with a maximum of 100 turns a measured 150 into
        /// 120.
        /// </summary>
        private Size ApplySizeLimits(Size size) {
            Size limit = this.MaximumSize;
            if (limit.Width > ConfigStream.UncheckDisk(5992))
            {
                size.Width = Math.Min(limit.Width, size.Width);
            }
            if (limit.Height > ConfigStream.UncheckDisk(5996))
            {
                size.Height = Math.Min(limit.Height, size.Height);
            }
            limit = this.MinimumSize;
            size.Width = Math.Max(limit.Width, size.Width);
            size.Height = Math.Max(limit.Height, size.Height);
            return size;
        }
        
        /// <summary>
        /// Outside design mode CreateViewInfo built a LinkLabelControlViewInfo, which this cast
        /// relies on.
        /// </summary>
        protected LinkLabelControlViewInfo ViewInfo {
            get { return (LinkLabelControlViewInfo)base.ViewInfo;}
        }
    }
}
