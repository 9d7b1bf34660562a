// Stand-in for the DevExpress WinForms suite: the drawing side of XtraTreeList.TreeList (custom draw
// of node check boxes and cells, look and feel) and its editors (RepositoryItems); rows are drawn
// plainly with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemCollection : List<RepositoryItem>
	{
	}
}

namespace DevExpress.XtraTreeList
{
	public partial class CustomDrawNodeCheckBoxEventArgs : EventArgs
	{
		public TreeListNode Node { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public Graphics Graphics { get; internal set; }
		public bool Handled { get; set; }
	}

	public partial class CustomDrawNodeCellEventArgs : EventArgs
	{
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public GraphicsCache Cache { get; internal set; }
		public Rectangle Bounds { get; internal set; }
		public AppearanceObject Appearance { get; internal set; }
		public string CellText { get; internal set; }
		public bool Handled { get; set; }
	}

	public partial class TreeList
	{
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

		/// <summary>Called before a node's check box is drawn; the box is drawn unless a handler marks it handled.</summary>
		protected virtual void RaiseCustomDrawNodeCheckBox(CustomDrawNodeCheckBoxEventArgs e) { }

		/// <summary>Called before a node's cell is drawn; the text is drawn unless a handler marks it handled.</summary>
		protected virtual void RaiseCustomDrawNodeCell(CustomDrawNodeCellEventArgs e) { }

		/// <summary>Draws the header of the first column, then each node's check box and cell.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var cache = new GraphicsCache(e.Graphics))
			{
				if (HeaderHeight > 0)
					ControlPaint.DrawButton(e.Graphics, 0, 0, ClientSize.Width, HeaderHeight, ButtonState.Flat);
				foreach (var node in AllNodes())
				{
					if (OptionsView.ShowCheckBoxes)
					{
						var box = new CustomDrawNodeCheckBoxEventArgs { Node = node, Bounds = GetCheckBounds(node), Graphics = e.Graphics };
						RaiseCustomDrawNodeCheckBox(box);
						if (!box.Handled)
							ControlPaint.DrawCheckBox(e.Graphics, box.Bounds, node.CheckState == CheckState.Checked ? ButtonState.Checked
								: node.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
					}
					var cell = new CustomDrawNodeCellEventArgs
					{
						Node = node, Column = Columns.FirstOrDefault(), Cache = cache, Bounds = GetCellBounds(node),
						Appearance = new AppearanceObject { Font = Font, ForeColor = ForeColor }, CellText = Convert.ToString(node.Data.FirstOrDefault())
					};
					RaiseCustomDrawNodeCell(cell);
					if (!cell.Handled)
						cell.Appearance.DrawString(cache, cell.CellText, cell.Bounds);
				}
			}
		}
	}
}
