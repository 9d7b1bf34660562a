// Stand-in for the DevExpress WinForms suite: XtraGrid (GridControl, BaseView, GridView, GridColumn and
// its collection, the view's layout saved to and restored from a stream as XML; the rows of a list data
// source, the focused row and its events, the view's options, column editors and header measuring with
// GridViewInfo), XtraEditors' navigator (ControlNavigator, NavigatorButton, NavigatorButtonClickEventArgs),
// built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Drawing;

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

		/// <summary>The rows: a list whose items are the rows, in order.</summary>
		public IList DataSource { get; set; }

		/// <summary>The view that has focus; this stand-in shows the main view only.</summary>
		public BaseView FocusedView => mainView;

		/// <summary>The navigator, shown at the bottom of the grid while UseEmbeddedNavigator is on.</summary>
		public ControlNavigator EmbeddedNavigator => navigator ?? (navigator = new ControlNavigator { Dock = DockStyle.Bottom, Visible = useNavigator });

		ControlNavigator navigator;
		bool useNavigator;

		public bool UseEmbeddedNavigator
		{
			get { return useNavigator; }
			set
			{
				useNavigator = value;
				if (!Controls.Contains(EmbeddedNavigator)) Controls.Add(EmbeddedNavigator);
				EmbeddedNavigator.Visible = value;
			}
		}
	}
}

namespace DevExpress.XtraEditors
{
	public enum NavigatorButtonType { First, Prev, Next, Last, Append, Remove, Edit, EndEdit, CancelEdit }

	/// <summary>A navigator button: a WinForms button whose click the navigator reports.</summary>
	public partial class NavigatorButton : Button
	{
		public NavigatorButton(NavigatorButtonType type)
		{
			ButtonType = type;
			Text = type.ToString();
			AutoSize = true;
		}

		public NavigatorButtonType ButtonType { get; }
	}

	public partial class NavigatorButtons
	{
		public NavigatorButton Append { get; } = new NavigatorButton(NavigatorButtonType.Append);
		public NavigatorButton Remove { get; } = new NavigatorButton(NavigatorButtonType.Remove);
		public NavigatorButton Edit { get; } = new NavigatorButton(NavigatorButtonType.Edit);
		public NavigatorButton EndEdit { get; } = new NavigatorButton(NavigatorButtonType.EndEdit);
		public NavigatorButton CancelEdit { get; } = new NavigatorButton(NavigatorButtonType.CancelEdit);
	}

	/// <summary>A row of navigator buttons; a click raises ButtonClick with the button pressed.</summary>
	public partial class ControlNavigator : FlowLayoutPanel
	{
		public ControlNavigator()
		{
			AutoSize = true;
			foreach (NavigatorButton button in new[] { Buttons.Append, Buttons.Remove, Buttons.Edit, Buttons.EndEdit, Buttons.CancelEdit })
			{
				NavigatorButton pressed = button;
				button.Click += (s, e) => ButtonClick?.Invoke(this, new NavigatorButtonClickEventArgs(pressed));
				Controls.Add(button);
			}
		}

		public NavigatorButtons Buttons { get; } = new NavigatorButtons();

		public event NavigatorButtonClickEventHandler ButtonClick;
	}

	public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

	public partial class NavigatorButtonClickEventArgs : EventArgs
	{
		public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }

		public NavigatorButton Button { get; }

		/// <summary>Set by a handler that has done the button's work itself.</summary>
		public bool Handled { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public abstract partial class BaseView : Component
	{
		public GridControl GridControl { get; internal set; }

		public object Images { get; set; }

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

		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

		/// <summary>Height of the column header row; 0 takes the font's.</summary>
		public int ColumnPanelRowHeight { get; set; }

		public GridColumn FocusedColumn { get; set; }

		int focusedRowHandle = -1;

		/// <summary>Index of the focused row in the data source, -1 for none; a change raises FocusedRowChanged.</summary>
		public int FocusedRowHandle
		{
			get { return focusedRowHandle; }
			set
			{
				if (value == focusedRowHandle) return;
				int previous = focusedRowHandle;
				focusedRowHandle = value;
				FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
			}
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event RowCellStyleEventHandler RowCellStyle;
		public event CancelEventHandler ShowingEditor;
		public event ColumnEventHandler ColumnWidthChanged;
		public event EventHandler ColumnPositionChanged;

		/// <summary>The focused row's object, null when no row has focus.</summary>
		public object GetFocusedRow()
		{
			IList rows = GridControl?.DataSource;
			return rows != null && focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : null;
		}

		/// <summary>Removes the selected (focused) row from the data source.</summary>
		public void DeleteSelectedRows()
		{
			IList rows = GridControl?.DataSource;
			if (rows == null || focusedRowHandle < 0 || focusedRowHandle >= rows.Count) return;
			rows.RemoveAt(focusedRowHandle);
			if (focusedRowHandle >= rows.Count) FocusedRowHandle = rows.Count - 1;
		}

		/// <summary>Reads the rows again: the grid repaints from its data source.</summary>
		public void RefreshData()
		{
			GridControl?.Invalidate();
		}

		/// <summary>Nothing is edited in place in this stand-in, so there is no value to post.</summary>
		public void PostEditor()
		{
		}

		/// <summary>A column may show a filter button when filtering is allowed.</summary>
		public bool CanShowFilterButton(GridColumn column) => OptionsCustomization.AllowFilter;

		public GridViewInfo GetViewInfo() => new GridViewInfo(this);

		internal void OnColumnWidthChanged(GridColumn column) => ColumnWidthChanged?.Invoke(this, new ColumnEventArgs(column));

		internal void OnColumnPositionChanged() => ColumnPositionChanged?.Invoke(this, EventArgs.Empty);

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
				.Select(e => new { Column = Columns.FirstOrDefault(c => c.FieldName == (string)e.Attribute("FieldName")), Width = (int)e.Attribute("Width"), Index = (int)e.Attribute("VisibleIndex") })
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
			OnColumnPositionChanged();
		}
	}

	public enum NewItemRowPosition { None, Top, Bottom }

	public partial class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
	}

	public partial class GridOptionsFind
	{
		public bool AlwaysVisible { get; set; }
	}

	public partial class GridOptionsView
	{
		public NewItemRowPosition NewItemRowPosition { get; set; }
		public bool ShowGroupPanel { get; set; } = true;
		public bool ColumnAutoWidth { get; set; } = true;
		public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
	}

	public partial class GridOptionsBehavior
	{
		public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
		public bool ReadOnly { get; set; }
		public bool Editable { get; set; } = true;
	}

	public partial class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}

	public partial class GridOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
	}

	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	public partial class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column)
		{
			RowHandle = rowHandle;
			Column = column;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public partial class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
		{
			PrevFocusedRowHandle = prevFocusedRowHandle;
			FocusedRowHandle = focusedRowHandle;
		}

		public int PrevFocusedRowHandle { get; }
		public int FocusedRowHandle { get; }
	}

	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);

	public partial class ColumnEventArgs : EventArgs
	{
		public ColumnEventArgs(GridColumn column) { Column = column; }

		public GridColumn Column { get; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>
	/// The view's layout for measuring. This stand-in lays out no headers, so ColumnsInfo has no
	/// entry and a header is measured from a fresh GridColumnInfoArgs.
	/// </summary>
	public partial class GridViewInfo
	{
		public GridViewInfo(GridView view)
		{
			View = view;
			PaintAppearance.HeaderPanel.Font = view.GridControl?.Font ?? Control.DefaultFont;
		}

		public GridView View { get; }
		public GraphicsInfo GInfo { get; } = new GraphicsInfo();
		public GridColumnInfoCollection ColumnsInfo { get; } = new GridColumnInfoCollection();
		public GridPainter Painter { get; } = new GridPainter();
		public GridViewAppearances PaintAppearance { get; } = new GridViewAppearances();
	}

	public partial class GridColumnInfoCollection
	{
		readonly Dictionary<GridColumn, GridColumnInfoArgs> items = new Dictionary<GridColumn, GridColumnInfoArgs>();

		public GridColumnInfoArgs this[GridColumn column] => column != null && items.TryGetValue(column, out var info) ? info : null;
	}

	public partial class GridViewAppearances
	{
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
	}

	public partial class GridColumnInfoArgs : HeaderObjectInfoArgs
	{
		public GridColumnInfoArgs(GraphicsCache cache, GridColumn column)
		{
			Cache = cache;
			Column = column;
		}

		public GridColumn Column { get; }
	}

	/// <summary>A filter button: a 16-pixel square.</summary>
	public partial class GridFilterButtonInfoArgs : ObjectInfoArgs
	{
	}
}

namespace DevExpress.XtraGrid.Drawing
{
	public partial class GridPainter
	{
		public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter();
	}

	public partial class GridElementsPainter
	{
		public ObjectPainter FilterButton { get; } = new FilterButtonPainter();
		public ObjectPainter Column { get; } = new HeaderPainter();
	}

	/// <summary>Draws a filter button as a small framed square.</summary>
	public partial class FilterButtonPainter : ObjectPainter
	{
		public override Rectangle CalcObjectMinBounds(ObjectInfoArgs e) => new Rectangle(0, 0, 16, 16);

		public override void DrawObject(ObjectInfoArgs e, GraphicsCache cache) => cache.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds);
	}

	/// <summary>Draws a header as a framed cell with its caption; the frame and padding take 4 pixels each way.</summary>
	public partial class HeaderPainter : ObjectPainter
	{
		public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) => Rectangle.Inflate(client, 4, 4);

		public override void DrawObject(ObjectInfoArgs e, GraphicsCache cache)
		{
			cache.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds);
			HeaderObjectInfoArgs header = e as HeaderObjectInfoArgs;
			if (header != null) header.Appearance.DrawString(cache, header.Caption, header.CaptionRect);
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

		int width = 75;

		/// <summary>A change raises the view's ColumnWidthChanged.</summary>
		public int Width
		{
			get { return width; }
			set
			{
				if (value == width) return;
				width = value;
				View?.OnColumnWidthChanged(this);
			}
		}

		/// <summary>The width the column shows with: its width while visible, 0 while hidden.</summary>
		public int VisibleWidth => Visible ? width : 0;

		public string Caption { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

		/// <summary>The header text: the caption, or the field name without one.</summary>
		public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;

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

		public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public partial class OptionsColumn
	{
		public bool ReadOnly { get; set; }
	}
}
