// Stand-in for the DevExpress WinForms suite: XtraTreeList (TreeList with its nodes, columns, check states,
// selection, options and hit test), built on Windows Forms. Rows are laid out one under another, each
// indented by its level, with the check box (state image) before the cell when check boxes are shown.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	/// <summary>
	/// Lays out a tree's nodes as 18-pixel rows in depth-first order below an optional header row,
	/// each indented 18 pixels per level, with a 16-pixel check box before the cell when check
	/// boxes are shown. AppendNode gives each node the next id and reports it through
	/// InternalNodeChanged. The bounds and hit-test methods find a node's row by walking AllNodes,
	/// so children are always laid out.
	/// </summary>
	public enum HitInfoType { None, Cell, Column, ColumnEdge, RowIndicator, StateImage }

	public enum NodeChangeTypeEnum { Add, Change }

	public partial class TreeListHitInfo
	{
		public HitInfoType HitInfoType { get; internal set; }
		public TreeListNode Node { get; internal set; }
		public Rectangle Bounds { get; internal set; }
	}

	public partial class TreeListOptionsBehavior
	{
		public bool EnterMovesNextColumn { get; set; }
		public bool PopulateServiceColumns { get; set; }
		public bool ShowToolTips { get; set; } = true;
	}

	public partial class TreeListOptionsFind
	{
		public bool ExpandNodesOnIncrementalSearch { get; set; }
	}

	public partial class TreeListOptionsView
	{
		readonly TreeList owner;
		bool showCheckBoxes, showColumns = true;

		internal TreeListOptionsView(TreeList owner) { this.owner = owner; }

		public bool AutoWidth { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowColumns { get { return showColumns; } set { showColumns = value; owner.Invalidate(); } }
		public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; owner.Invalidate(); } }
	}

	public partial class TreeListMultiSelection
	{
		internal readonly List<TreeListNode> list = new List<TreeListNode>();
		public int Count => list.Count;
		public TreeListNode this[int index] => list[index];
	}

	public partial class TreeList : Control
	{
		internal const int RowHeight = 18, LevelIndent = 18, CheckWidth = 16;
		int nextId;
		bool loaded;
		TreeListNode focusedNode;

		public TreeList()
		{
			Nodes = new TreeListNodes();
			Columns = new TreeListColumnCollection(this);
			OptionsView = new TreeListOptionsView(this);
			DoubleBuffered = true;
		}

		public TreeListNodes Nodes { get; }
		public TreeListColumnCollection Columns { get; }
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
		public TreeListOptionsView OptionsView { get; }
		public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
		public TreeListColumn FocusedColumn { get; set; }

		/// <summary>Focusing a node makes it the one selected node.</summary>
		public TreeListNode FocusedNode
		{
			get { return focusedNode; }
			set
			{
				focusedNode = value;
				Selection.list.Clear();
				if (value != null) Selection.list.Add(value);
				Invalidate();
			}
		}

		/// <summary>Adds a node holding the given cell values under the node with that id, or as a root for -1.</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			TreeListNode parent = parentNodeId < 0 ? null : AllNodes().FirstOrDefault(n => n.Id == parentNodeId);
			var owner = parent == null ? Nodes : parent.Nodes;
			var node = new TreeListNode(this, nextId++, parent, nodeData as object[] ?? new[] { nodeData });
			owner.list.Add(node);
			InternalNodeChanged(node, owner, NodeChangeTypeEnum.Add);
			return node;
		}

		/// <summary>Called on every node change (its check state included); repaints the tree.</summary>
		protected virtual void InternalNodeChanged(TreeListNode node, TreeListNodes nodes, NodeChangeTypeEnum changeType)
		{
			Invalidate();
		}

		internal void NodeChanged(TreeListNode node, TreeListNodes nodes, NodeChangeTypeEnum changeType) =>
			InternalNodeChanged(node, nodes, changeType);

		/// <summary>Runs once, when the control's handle is first created.</summary>
		protected virtual void OnLoaded() { }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (loaded) return;
			loaded = true;
			OnLoaded();
		}

		/// <summary>A press on a node focuses it.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			var node = CalcHitInfo(e.Location).Node;
			if (node != null) FocusedNode = node;
		}

		public void RefreshNode(TreeListNode node)
		{
			if (node != null) Invalidate(GetRowBounds(node));
		}

		/// <summary>Nodes in display order: each root, then its children depth first.</summary>
		internal IEnumerable<TreeListNode> AllNodes()
		{
			var stack = new Stack<TreeListNode>(Nodes.list.AsEnumerable().Reverse());
			while (stack.Count > 0)
			{
				var node = stack.Pop();
				yield return node;
				for (int i = node.Nodes.Count - 1; i >= 0; i--) stack.Push(node.Nodes[i]);
			}
		}

		int HeaderHeight => OptionsView.ShowColumns && Columns.Count > 0 ? RowHeight : 0;

		internal Rectangle GetRowBounds(TreeListNode node)
		{
			int row = AllNodes().TakeWhile(n => n != node).Count();
			return new Rectangle(0, HeaderHeight + row * RowHeight, ClientSize.Width, RowHeight);
		}

		internal Rectangle GetCheckBounds(TreeListNode node)
		{
			var row = GetRowBounds(node);
			return new Rectangle(node.Level * LevelIndent + 1, row.Top + 1, OptionsView.ShowCheckBoxes ? CheckWidth : 0, RowHeight - 2);
		}

		internal Rectangle GetCellBounds(TreeListNode node)
		{
			var row = GetRowBounds(node);
			int left = GetCheckBounds(node).Right + 2;
			return new Rectangle(left, row.Top, Math.Max(0, row.Width - left), RowHeight);
		}

		/// <summary>Finds what lies under the point: a column header, a node's check box, a node's cell, or nothing.</summary>
		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			var info = new TreeListHitInfo();
			if (pt.Y < HeaderHeight)
			{
				info.HitInfoType = HitInfoType.Column;
				info.Bounds = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
				return info;
			}
			// In this stub a hit gives only Column, StateImage, Cell or None, and no row indicator
			// is laid out, so ShowIndicator changes nothing here; DevExpress draws and hit-tests
			// an indicator column while it is on.
			int row = (pt.Y - HeaderHeight) / RowHeight;
			var node = AllNodes().Skip(row).FirstOrDefault();
			if (node == null) return info;
			var check = GetCheckBounds(node);
			if (OptionsView.ShowCheckBoxes && pt.X >= check.Left && pt.X < check.Right)
			{
				info.HitInfoType = HitInfoType.StateImage;
				info.Bounds = check;
			}
			else if (pt.X >= check.Right)
			{
				info.HitInfoType = HitInfoType.Cell;
				info.Bounds = GetCellBounds(node);
			}
			else return info;
			info.Node = node;
			return info;
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public partial class TreeListNodes : IEnumerable<TreeListNode>
	{
		internal readonly List<TreeListNode> list = new List<TreeListNode>();

		public int Count => list.Count;
		public TreeListNode this[int index] => list[index];
		public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
	}

	public partial class TreeListNode
	{
		CheckState checkState;

		internal TreeListNode(TreeList treeList, int id, TreeListNode parentNode, object[] data)
		{
			TreeList = treeList;
			Id = id;
			ParentNode = parentNode;
			Data = data;
			Nodes = new TreeListNodes();
		}

		internal object[] Data { get; }
		public TreeList TreeList { get; }
		public int Id { get; }
		public TreeListNode ParentNode { get; }
		public TreeListNodes Nodes { get; }
		public object Tag { get; set; }
		public int ImageIndex { get; set; } = -1;
		internal int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

		/// <summary>A change of state is reported to the tree's InternalNodeChanged.</summary>
		public CheckState CheckState
		{
			get { return checkState; }
			set
			{
				if (checkState == value) return;
				checkState = value;
				TreeList.NodeChanged(this, ParentNode == null ? TreeList.Nodes : ParentNode.Nodes, NodeChangeTypeEnum.Change);
			}
		}

		/// <summary>True only for the Checked state; an indeterminate node is not checked.</summary>
		public bool Checked
		{
			get { return checkState == CheckState.Checked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public partial class TreeListColumn
	{
		/// <summary>
		/// Visible and VisibleIndex are independent in this stub, unlike DevExpress, where showing
		/// a column gives it a visible index and a negative index hides it.
		/// </summary>
		public bool Visible { get; set; }
		public int Width { get; set; } = 75;
		public int VisibleIndex { get; set; } = -1;
	}

	public partial class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		readonly List<TreeListColumn> list = new List<TreeListColumn>();
		readonly TreeList owner;

		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

		public int Count => list.Count;
		public TreeListColumn this[int index] => list[index];

		public void AddRange(TreeListColumn[] columns)
		{
			list.AddRange(columns);
			owner.Invalidate();
		}

		public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
	}
}
