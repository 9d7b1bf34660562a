// Stand-in for the DevExpress WinForms suite: XtraGrid (GridControl, BaseView, GridView, GridColumn and
// its collection, the view's layout saved to and restored from a stream as XML), built on Windows Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public partial class GridControl : Control
	{
		BaseView mainView;

		public GridControl()
		{
			MainView = new GridView(this);
		}

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				if (value != null) value.GridControl = this;
			}
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public abstract partial class BaseView : Component
	{
		public GridControl GridControl { get; internal set; }

		public abstract void SaveLayoutToStream(Stream stream);

		public abstract void RestoreLayoutFromStream(Stream stream);
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridView : BaseView
	{
		public GridView() { Columns = new GridColumnCollection(this); }

		public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

		public GridColumnCollection Columns { get; }

		/// <summary>Writes each column's field name, width and visible index (-1 when hidden) as XML.</summary>
		public override void SaveLayoutToStream(Stream stream)
		{
			var root = new XElement("GridView", Columns.Select(c => new XElement("Column",
				new XAttribute("FieldName", c.FieldName ?? string.Empty),
				new XAttribute("Width", c.Width),
				new XAttribute("VisibleIndex", c.VisibleIndex))));
			var writer = new StreamWriter(stream);
			writer.Write(root.ToString());
			writer.Flush();
		}

		/// <summary>Gives the columns named in the layout their width, visibility and order; others keep theirs.</summary>
		public override void RestoreLayoutFromStream(Stream stream)
		{
			var root = XElement.Load(new StreamReader(stream));
			var saved = root.Elements("Column")
				.Select(e => new { Column = Columns.ColumnByFieldName((string)e.Attribute("FieldName")), Width = (int)e.Attribute("Width"), Index = (int)e.Attribute("VisibleIndex") })
				.Where(x => x.Column != null).ToList();
			foreach (var item in saved)
			{
				item.Column.Width = item.Width;
				item.Column.Visible = false;
			}
			foreach (var item in saved.Where(x => x.Index >= 0).OrderBy(x => x.Index))
				item.Column.VisibleIndex = item.Index;
		}

		internal List<GridColumn> visibleColumns = new List<GridColumn>();

		internal void SetVisibleIndex(GridColumn column, int index)
		{
			visibleColumns.Remove(column);
			if (index >= 0)
				visibleColumns.Insert(System.Math.Min(index, visibleColumns.Count), column);
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumn : Component
	{
		int pendingIndex = -1;

		public GridView View { get; internal set; }
		public string FieldName { get; set; }
		public int Width { get; set; } = 75;

		/// <summary>Position among the view's visible columns, -1 when hidden; setting it moves the others along.</summary>
		public int VisibleIndex
		{
			get { return View == null ? pendingIndex : View.visibleColumns.IndexOf(this); }
			set
			{
				pendingIndex = value < 0 ? -1 : value;
				if (View != null) View.SetVisibleIndex(this, pendingIndex);
			}
		}

		/// <summary>Showing a hidden column puts it after the visible ones.</summary>
		public bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				VisibleIndex = value ? (View == null ? int.MaxValue : View.visibleColumns.Count) : -1;
			}
		}
	}

	public partial class GridColumnCollection : IEnumerable<GridColumn>
	{
		readonly List<GridColumn> list = new List<GridColumn>();
		readonly GridView view;

		internal GridColumnCollection(GridView view) { this.view = view; }

		public int Count => list.Count;

		public GridColumn this[int index] => list[index];

		/// <summary>An added column with a visible index takes that place among the visible columns.</summary>
		public void Add(GridColumn column)
		{
			int index = column.VisibleIndex;
			list.Add(column);
			column.View = view;
			column.VisibleIndex = index;
		}

		public void Clear()
		{
			foreach (var column in list) column.View = null;
			list.Clear();
			view.visibleColumns.Clear();
		}

		public GridColumn ColumnByFieldName(string fieldName) => list.FirstOrDefault(c => c.FieldName == fieldName);

		public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
	}
}
