/*
 * Extends the DevExpress TreeList so a caller can build a tree with Push, AddNode and Pop, where
 * each node's Tag holds a caller object that later identifies it. Nodes can then be found by that
 * Tag, or by its name or text, and the Tags of checked nodes can be listed. Check states are kept
 * consistent between a node, its children and its ancestors. Cells and check boxes are painted by
 * hand, and the onDraw event is raised for each painted node to choose bold text or to hide the
 * check box. Mouse movement tracks the hovered node and repaints it, and clicking the state image
 * toggles the check mark.
 */
using DevExpress.Skins;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaZo
{
    public class TreeLink : DevExpress.XtraTreeList.TreeList
    {

        /* interni */

        DevExpress.XtraEditors.Repository.RepositoryItem repositoryItemCheckEdit1;
        /// <summary>
        /// Dashed blue pen for the line drawn in place of a hidden check box, created on the first
        /// such paint and reused after that.
        /// </summary>
        Pen pen;
        Font boldFont;
        /// <summary>
        /// Node under the mouse pointer, set by OnMouseMove through activeNode, and null when the
        /// pointer is outside cells, headers and the indicator.
        /// </summary>
        TreeListNode currentNode;
        /// <summary>
        /// Bounds of the column header under the pointer, reset to an empty rectangle once the
        /// pointer leaves the tracked areas.
        /// </summary>
        Rectangle currentRectangle;

        public TreeLink()
        {
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItem();

            // The option defaults are applied only when DesignMode reports true; otherwise the
            // repository item is registered with layout suspended.
            if (this.DesignMode)
            {
                base.OptionsBehavior.EnterMovesNextColumn = true;
                base.OptionsBehavior.PopulateServiceColumns = true;
                base.OptionsBehavior.ShowToolTips = true;
                base.OptionsFind.ExpandNodesOnIncrementalSearch = true;
                base.OptionsView.AutoWidth = true;
                base.OptionsView.ShowColumns = false;
                base.OptionsView.ShowIndicator = false;
                base.OptionsView.ShowHorzLines = true;
            }
            else
            {
                this.SuspendLayout();
                this.RepositoryItems.Add(repositoryItemCheckEdit1);
                // Passing false resumes layout without forcing an immediate layout pass.
                this.ResumeLayout(false);
            }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            if (!DesignMode)
            {
                // A tree with no columns gets one visible column, so the single value that AddNode
                // passes per node (its title) has a column to show in.
                if (this.Columns.Count == 0)
                {
                    var ch = this.Columns;
                    DevExpress.XtraTreeList.Columns.TreeListColumn[] ts = new DevExpress.XtraTreeList.Columns.TreeListColumn[1];
                    var column = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                    column.Visible = true;
                    // Takes the control's width at load time.
                    column.Width = this.Width;
                    column.VisibleIndex = 0;
                    ts[0] = column;
                    ch.AddRange(ts);
                }
            }
        }

        /// <summary>
        /// Gives the selected node only when exactly one node is selected, and null for none or for
        /// a multiple selection.
        /// </summary>
        public TreeListNode selected
        {
            get
            {
                if (Selection.Count != 1)
                    return null;

                return Selection[0];
            }
        }

        /// <summary>
        /// Stack of parents used by AddNode, kept null rather than empty because Pop drops it once
        /// empty and AddNode tests only for null.
        /// </summary>
        internal Stack<TreeListNode> parents;

        public TreeListNode AddNode(string title, object userData = null, int imageIndex = -1)
        {
            // New nodes go under the node on top of parents. When there is no stack, they
            // become root nodes (parent id -1).
            var node = this.AppendNode(new object[] { title }, parents == null ? -1 : parents.Peek().Id);
            // Tag carries the caller's object, which Find, FindByString and checkedList read back,
            // and the default imageIndex of -1 is passed through unchanged.
            node.Tag = userData;
            node.ImageIndex = imageIndex;
            return node;
        }

        /// <summary>
        /// убрать все флажки
        /// </summary>
        public void UnCheckAll()
        {
            // Sets every node at every depth through nodes, not only the roots.
            foreach (var item in nodes)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// поставить все флажки
        /// </summary>
        public void CheckAll()
        {
            foreach (var item in nodes)
            {
                item.Checked = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hit-tests the pointer position to decide which tree area it is over.
            TreeListHitInfo hit = this.CalcHitInfo(new Point(e.X, e.Y));

            if ((hit.HitInfoType == HitInfoType.Cell) || (hit.HitInfoType == HitInfoType.ColumnEdge) || (hit.HitInfoType == HitInfoType.RowIndicator) || (hit.HitInfoType == HitInfoType.Column))
            {
                // Only a column header hit records bounds, while the other tracked areas leave
                // currentRectangle as it was.
                if (hit.HitInfoType == HitInfoType.Column)
                    this.currentRectangle = hit.Bounds;
                this.Cursor = Cursors.Default;
                // The activeNode setter repaints both the old and the new hovered node.
                activeNode = hit.Node;
                return;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                this.activeNode = null;
                this.currentRectangle = new Rectangle(0, 0, 0, 0);
            }

        }

        /// <summary>
        /// Paints a node's check box, or a dashed line in its place when an onDraw handler sets
        /// check to false.
        /// </summary>
        protected override void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e)
        {
            if (!OptionsView.ShowCheckBoxes)
            {
                base.RaiseCustomDrawNodeCheckBox(e);
                return;
            }
            bool Bold = false;
            // By default a node keeps its box, and a handler can clear check for nodes that should
            // have none.
            bool Check = OptionsView.ShowCheckBoxes;

            if (onDraw != null)
            {
                var args = new OnDrawArgs();
                args.node = e.Node;
                args.bold = Bold;
                args.check = Check;
                onDraw(this, args);
                Bold = args.bold;
                Check = args.check;
            }

            if (!Check)
            {
                if (pen == null)
                {
                    pen = new Pen(System.Drawing.Color.Blue, 0.5f);
                    pen.DashPattern = new float[] { 4.0F, 2.0F };

                }
                // The line runs through the vertical middle of the box and reaches half a box
                // width past each side, so bounds Left 20, Width 14, Top 0, Height 16 give points
                // (13, 8) and (41, 8).
                var p1 = new System.Drawing.Point(e.Bounds.Left - e.Bounds.Width / 2, e.Bounds.Top + e.Bounds.Height / 2);
                var p2 = new System.Drawing.Point(e.Bounds.Right + e.Bounds.Width / 2, e.Bounds.Top + e.Bounds.Height / 2);
                e.Graphics.DrawLine(pen, p1, p2);
                // Marking the event handled keeps the default check box from being drawn over the
                // line.
                e.Handled = true;
            }
            else
                base.RaiseCustomDrawNodeCheckBox(e);
        }

        /// <summary>
        /// Paints every cell itself: it fills the background, applies the text color and optional
        /// bold font, draws the text and marks the event handled so that no default cell painting
        /// follows.
        /// </summary>
        protected override void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e)
        {
            bool Bold = false;
            bool Check = OptionsView.ShowCheckBoxes;
            if (onDraw != null)
            {
                var args = new OnDrawArgs();
                args.node = e.Node;
                args.bold = Bold;
                args.check = Check;
                onDraw(this, args);
                Bold = args.bold;
                Check = args.check;
            }
            var tree = this;
            Skin skin;
            Color unselColor, selColor;

            // Each branch reads the same pair of skin colors from the active look and feel,
            // Control for the background and Highlight for the text.
            if ((e.Node == tree.FocusedNode) && (e.Column == tree.FocusedColumn))
            {
                skin = DevExpress.Skins.CommonSkins.GetSkin(tree.LookAndFeel.ActiveLookAndFeel);
                unselColor = skin.Colors.GetColor("Control");
                selColor = skin.Colors.GetColor("Highlight");
            }
            else
            {
                if (e.Node == currentNode)
                {
                    skin = DevExpress.Skins.CommonSkins.GetSkin(tree.LookAndFeel.ActiveLookAndFeel);
                    unselColor = skin.Colors.GetColor("Control");
                    selColor = skin.Colors.GetColor("Highlight");
                }
                else
                {
                    skin = DevExpress.Skins.CommonSkins.GetSkin(tree.LookAndFeel.ActiveLookAndFeel);
                    unselColor = skin.Colors.GetColor("Control");
                    selColor = skin.Colors.GetColor("Highlight");
                }
            }

            // The fill covers the whole cell before the text is drawn on top.
            e.Cache.FillRectangle(e.Cache.GetSolidBrush(unselColor), e.Bounds);

            e.Appearance.ForeColor = selColor;

            if (Bold)
            {
                // The bold font is made once and reused, as the pen is, and made again only when
                // the cell's font changes, so repaints create no new fonts.
                if (boldFont == null || boldFont.Name != e.Appearance.Font.Name || boldFont.Size != e.Appearance.Font.Size)
                {
                    boldFont?.Dispose();
                    boldFont = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                }
                e.Appearance.Font = boldFont;
            }

            e.Appearance.DrawString(e.Cache, e.CellText, e.Bounds);

            e.Handled = true;
        }

        /// <summary>
        /// Wraps currentNode so that a change of hovered node repaints the affected rows, and
        /// assigning the same node does nothing.
        /// </summary>
        private TreeListNode activeNode
        {
            get { return currentNode; }
            set
            {
                if (currentNode != value)
                {
                    TreeListNode active = currentNode;
                    currentNode = value;
                    // The whole control is invalidated only while some node has focus, and both
                    // rows are refreshed in every case.
                    if (this.FocusedNode != null)
                        this.Invalidate();
                    RefreshNode(active);
                    RefreshNode(currentNode);
                }

            }
        }

        /// <summary>
        /// Makes node the current parent: later AddNode calls add under it until Pop.
        /// </summary>
        public void Push(TreeListNode node)
        {
            if (parents == null)
                parents = new Stack<TreeListNode>();
            parents.Push(node);
        }

        /// <summary>
        /// Each Pop must follow a matching Push, because once the last parent is popped the stack
        /// becomes null and AddNode returns to adding root nodes.
        /// </summary>
        public void Pop()
        {
            var restore = parents.Pop();
            if (parents.Count == 0)
                parents = null;
        }

        /// <summary>
        /// Yields a node and then its subtrees depth-first in pre-order, so a root A with children
        /// B and C, where B has child D, gives A, B, D, C.
        /// </summary>
        private IEnumerable<TreeListNode> _GetNodes(TreeListNode node)
        {
            yield return node;
            foreach (TreeListNode child in node.Nodes)
            {
                foreach (TreeListNode item in _GetNodes(child))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Enumerates all roots and their subtrees lazily, and every lookup and bulk check in this
        /// class uses this order.
        /// </summary>
        public IEnumerable<TreeListNode> nodes
        {
            get
            {
                foreach (TreeListNode root in Nodes)
                {
                    foreach (TreeListNode item in _GetNodes(root))
                    {
                        yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Tags of checked nodes in pre-order and skips checked nodes whose Tag is
        /// null.
        /// </summary>
        public IEnumerable<object> checkedList
        {
            get
            {
                foreach (TreeListNode item in nodes)
                {
                    if (item.Checked && item.Tag != null)
                        yield return item.Tag;
                }
            }
        }

        /// <summary>
        /// Same lookup as Find: the first node in pre-order whose Tag equals id, or null.
        /// </summary>
        public TreeListNode this[object id]
        {
            get
            {
                return Find(id);
            }
        }

        /// <summary>
        /// Uses static object.Equals, so a null id matches the first node with a null Tag, and a
        /// boxed int never equals a boxed long of the same value.
        /// </summary>
        public TreeListNode Find(object id)
        {
#pragma warning disable HAA0401
            foreach (TreeListNode item in nodes)
            {
                var itemId = item.Tag;
                if (Equals(itemId, id))
                    return item;
            }
            return null;
#pragma warning restore HAA0401
        }

        public TreeListNode FindByString(string idString)
        {
#pragma warning disable HAA0401
            foreach (TreeListNode item in nodes)
            {
                var itemId = item.Tag;
                if (itemId != null)
                {
                    // An enum Tag is matched by its member name, so DayOfWeek.Monday matches
                    // "Monday", and a value with no named member has no name to match.
                    if (itemId.GetType().IsEnum)
                    {
                        if (Enum.GetName(itemId.GetType(), itemId) == idString)
                            return item;
                    }
                    else
                    {
                        // Other Tags are matched by ToString with a case-sensitive ordinal
                        // comparison, so the Tag 42 matches "42".
                        if (idString == itemId.ToString())
                            return item;
                    }
                }
            }
            return null;
#pragma warning restore HAA0401
        }
        /// <summary>
        /// A static flag shared by every TreeLink instance, which is set while a cascade of check
        /// changes is under way.
        /// </summary>
        static bool ignorePropagateCheck = false;
        /// <summary>
        /// Keeps check marks consistent in both directions. A checked or unchecked node pushes its
        /// state down to all of its children. The sibling set is then read to give the parent, and
        /// each ancestor above it, Checked, Unchecked or Indeterminate.
        /// </summary>
        protected override void InternalNodeChanged(TreeListNode node, TreeListNodes nodes, NodeChangeTypeEnum changeType) // NodeChangeType.Change
        {
            // Only Change notifications take part in check propagation, and the base handler runs
            // for every change type.
            if (changeType == NodeChangeTypeEnum.Change)
            {
                // A node that turns Indeterminate outside a cascade is forced to Checked, while
                // ancestors set to Indeterminate during a cascade keep that state.
                if (node.CheckState != CheckState.Indeterminate)
                {
                    // The earlier value is saved and restored in finally, so the flag is cleared
                    // even if a change throws and a nested call cannot clear it too early.
                    var old = ignorePropagateCheck;
                    ignorePropagateCheck = true;
                    try
                    {
                        foreach (TreeListNode mc in node.Nodes)
                        {
                            mc.Checked = node.Checked;
                        }
                        // Only the change that started the cascade recomputes its ancestors, each
                        // from its children, from the parent up to the root, since their own
                        // changes run with the flag set.
                        if (!old)
                            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                            {
                                bool act = false;
                                bool nact = false;
                                // An Indeterminate child counts as both checked and unchecked.
                                foreach (TreeListNode mc in parent.Nodes)
                                {
                                    if (mc.CheckState != CheckState.Unchecked)
                                        act = true;
                                    if (mc.CheckState != CheckState.Checked)
                                        nact = true;
                                }
                                // Children Checked and Unchecked set both flags and make the
                                // parent Indeterminate, while all children Checked make it
                                // Checked.
                                if (act & nact)
                                    parent.CheckState = CheckState.Indeterminate;
                                else
                                    if (act)
                                    parent.CheckState = CheckState.Checked;
                                else
                                if (nact)
                                    parent.CheckState = CheckState.Unchecked;
                            }
                    }
                    finally { ignorePropagateCheck = old; }
                }
                else
                    if (!ignorePropagateCheck)
                    node.CheckState = CheckState.Checked;
            }
            base.InternalNodeChanged(node, nodes, changeType);
        }

        /// <summary>
        /// With check boxes shown, a click on a node's state image toggles Checked, and that change
        /// then goes through the propagation in InternalNodeChanged.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            TreeListHitInfo info = this.CalcHitInfo(new Point(e.X, e.Y));
            if (OptionsView.ShowCheckBoxes)
            {
                if (info.Node != null)
                {
                    if (info.HitInfoType == HitInfoType.StateImage)
                    {
                        info.Node.Checked = !(info.Node.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Raised once per painted check box and once per painted cell, so handlers run on every
        /// repaint.
        /// </summary>
        public event OnDrawHandler onDraw;

        public delegate void OnDrawHandler(object sender, OnDrawArgs e);
        /// <summary>
        /// Carries the painted node, and handlers change bold (false by default) and check
        /// (ShowCheckBoxes by default) in place for the caller to read back.
        /// </summary>
        public class OnDrawArgs : EventArgs
        {
            public TreeListNode node;
            public bool bold;
            public bool check;
        }
    }
}
