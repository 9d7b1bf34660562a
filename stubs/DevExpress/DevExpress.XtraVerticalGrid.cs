// Stand-in for the DevExpress WinForms suite: XtraVerticalGrid.PropertyGridControl, its rows (Rows:
// BaseRow, EditorRow, CategoryRow, RowProperties, VGridRows), events (Events) and hit test, built on
// Windows Forms. Rows are shown one below the other: a header cell with the caption, drawn through
// RaiseCustomDrawRowHeaderCell, and beside an editor row its editor (the control that owns RowEdit),
// which edits the value. Its layout is saved to and restored from a stream as XML: each row's field
// name and expanded state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	public enum PropertySort { Alphabetical, Categorized, CategorizedAlphabetical, NoSort }

	public partial class PGridOptionsBehavior
	{
		public PropertySort PropertySort { get; set; } = PropertySort.Categorized;
		public bool Editable { get; set; } = true;
	}

	public partial class PGridOptionsView
	{
		/// <summary>The indent of a child row's header under its parent, in pixels.</summary>
		public int LevelIndent { get; set; } = 16;
		public bool ShowFocusedFrame { get; set; } = true;
	}

	public partial class VGridHitInfo
	{
		/// <summary>The row at the point; null below the last row.</summary>
		public BaseRow Row { get; internal set; }
	}

	public partial class PropertyGridControl : Control, ISupportInitialize
	{
		object[] selectedObjects = new object[0];
		PropertyDescriptorCollection properties = PropertyDescriptorCollection.Empty;
		BaseRow focusedRow;
		bool loaded;

		public PropertyGridControl()
		{
			Rows = new VGridRows(this, null);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = SystemColors.Window;
		}

		public event LayoutAllowEventHandler BeforeLoadLayout;
		public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;

		public VGridRows Rows { get; }
		public bool AutoGenerateRows { get; set; } = true;
		public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
		public PGridOptionsView OptionsView { get; } = new PGridOptionsView();

		/// <summary>
		/// The edited objects; setting them asks CustomPropertyDescriptors for the properties of
		/// the first one (its TypeDescriptor properties unless a handler gives others).
		/// </summary>
		public object[] SelectedObjects
		{
			get { return selectedObjects; }
			set
			{
				selectedObjects = value ?? new object[0];
				properties = PropertyDescriptorCollection.Empty;
				if (selectedObjects.Length == 0) return;
				var e = new CustomPropertyDescriptorsEventArgs(TypeDescriptor.GetProperties(selectedObjects[0]));
				CustomPropertyDescriptors?.Invoke(this, e);
				properties = e.Properties ?? PropertyDescriptorCollection.Empty;
			}
		}

		/// <summary>Setting another row raises FocusedRowChanged and focuses the row's editor.</summary>
		public BaseRow FocusedRow
		{
			get { return focusedRow; }
			set
			{
				if (focusedRow == value) return;
				focusedRow = value;
				Invalidate();
				FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(value));
				if (value?.Properties.RowEdit?.OwnerEdit?.Parent == this) value.Properties.RowEdit.OwnerEdit.Focus();
			}
		}

		/// <summary>Writes the value through the row's property descriptor into the edited object.</summary>
		protected virtual void SetCellValueCore(RowProperties props, int recordIndex, object value, bool endCurrentEdit)
		{
			PropertyDescriptor descriptor = properties.Find(props.FieldName ?? string.Empty, false);
			if (descriptor != null && recordIndex >= 0 && recordIndex < selectedObjects.Length)
				descriptor.SetValue(selectedObjects[recordIndex], value);
		}

		public VGridHitInfo CalcHitInfo(Point point)
		{
			return new VGridHitInfo { Row = ShownRows().FirstOrDefault(r => r.Bounds.Contains(point)).Row };
		}

		/// <summary>Called once, when the control is first created.</summary>
		protected virtual void OnLoaded()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (loaded) return;
			loaded = true;
			OnLoaded();
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		protected virtual void RaiseCustomDrawRowHeaderCell(CustomDrawRowHeaderCellEventArgs e)
		{
			CustomDrawRowHeaderCell?.Invoke(this, e);
		}

		int RowHeight => Font.Height + 7;

		/// <summary>
		/// The rows shown, in order, with their bounds: every visible row, and the children of an
		/// expanded one, each row as high as a line of text.
		/// </summary>
		List<(BaseRow Row, Rectangle Bounds, int Level)> ShownRows()
		{
			var shown = new List<(BaseRow, Rectangle, int)>();
			int top = 0;
			void Walk(VGridRows rows, int level)
			{
				foreach (BaseRow row in rows)
				{
					if (!row.Visible) continue;
					shown.Add((row, new Rectangle(0, top, ClientSize.Width, RowHeight), level));
					top += RowHeight;
					if (row.Expanded) Walk(row.ChildRows, level + 1);
				}
			}
			Walk(Rows, 0);
			return shown;
		}

		/// <summary>
		/// Puts the editor of each shown editor row beside its header and takes away the editors
		/// of rows no longer shown.
		/// </summary>
		internal void LayoutRows()
		{
			var editors = new HashSet<Control>();
			foreach (var (row, bounds, level) in ShownRows())
			{
				BaseEdit editor = row is EditorRow ? row.Properties.RowEdit?.OwnerEdit : null;
				if (editor == null) continue;
				editors.Add(editor);
				if (editor.Parent != this)
				{
					Controls.Add(editor);
					editor.Enter += (sender, e) => FocusedRow = row;
				}
				editor.Bounds = new Rectangle(ClientSize.Width / 2, bounds.Top + 1, ClientSize.Width - ClientSize.Width / 2, bounds.Height - 2);
			}
			foreach (Control control in Controls.Cast<Control>().Where(c => !editors.Contains(c)).ToList())
				Controls.Remove(control);
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutRows();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			BaseRow row = CalcHitInfo(e.Location).Row;
			if (row != null && row.OptionsRow.AllowFocus) FocusedRow = row;
		}

		/// <summary>
		/// Draws each shown row: a category row as a band with its caption, an editor row's header
		/// cell left of its editor; a header that no custom draw handles shows the caption.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (var bold = new Font(Font, FontStyle.Bold))
			using (var cache = new GraphicsCache(e.Graphics))
				foreach (var (row, bounds, level) in ShownRows())
				{
					bool category = row is CategoryRow;
					int indent = level * OptionsView.LevelIndent;
					var header = new Rectangle(indent, bounds.Top, (category ? bounds.Width : bounds.Width / 2) - indent, bounds.Height);
					if (category) cache.FillRectangle(cache.GetSolidBrush(SystemColors.Control), bounds);
					var appearance = new AppearanceObject { Font = category ? bold : Font };
					appearance.ForeColor = row.Enabled ? ForeColor : SystemColors.GrayText;
					var args = new CustomDrawRowHeaderCellEventArgs(row, cache, header, appearance, row.Properties.Caption);
					RaiseCustomDrawRowHeaderCell(args);
					if (!args.Handled) appearance.DrawString(cache, args.Caption, new Rectangle(header.X + 2, header.Y, header.Width - 2, header.Height));
					e.Graphics.DrawLine(SystemPens.ControlLight, 0, bounds.Bottom - 1, bounds.Width, bounds.Bottom - 1);
					if (row == focusedRow && OptionsView.ShowFocusedFrame)
						ControlPaint.DrawFocusRectangle(e.Graphics, header);
				}
		}

		public void SaveLayoutToStream(Stream stream)
		{
			var writer = new StreamWriter(stream);
			writer.Write(new XElement("PropertyGrid", SavedRows(Rows)).ToString());
			writer.Flush();
		}

		static IEnumerable<XElement> SavedRows(VGridRows rows)
		{
			return rows.Select(r => new XElement("Row", new XAttribute("FieldName", r.Properties.FieldName ?? string.Empty),
				new XAttribute("Expanded", r.Expanded), SavedRows(r.ChildRows)));
		}

		/// <summary>
		/// Gives each saved row's expanded state back to the row of its field name among the same
		/// parent's rows (rows of one name in their order), then lets BeforeLoadLayout see the layout.
		/// </summary>
		public void RestoreLayoutFromStream(Stream stream)
		{
			RestoreRows(Rows, XElement.Load(new StreamReader(stream)));
			var allow = new LayoutAllowEventArgs(string.Empty);
			BeforeLoadLayout?.Invoke(this, allow);
		}

		static void RestoreRows(VGridRows rows, XElement saved)
		{
			var left = rows.ToList();
			foreach (XElement e in saved.Elements("Row"))
			{
				BaseRow row = left.FirstOrDefault(r => (r.Properties.FieldName ?? string.Empty) == (string)e.Attribute("FieldName"));
				if (row == null) continue;
				left.Remove(row);
				row.Expanded = (bool)e.Attribute("Expanded");
				RestoreRows(row.ChildRows, e);
			}
		}
	}
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	public partial class VGridOptionsRow
	{
		public bool AllowFocus { get; set; } = true;
	}

	/// <summary>A row's settings: caption, bound field name, editor settings and read-only state.</summary>
	public partial class RowProperties
	{
		internal RowProperties(BaseRow row) { Row = row; }

		public BaseRow Row { get; }
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public DevExpress.XtraEditors.Repository.RepositoryItem RowEdit { get; set; }
		/// <summary>Null: as the grid; true or false: the row's own.</summary>
		public bool? ReadOnly { get; set; }
	}

	public abstract partial class BaseRow
	{
		bool visible = true;
		bool expanded = true;

		protected BaseRow()
		{
			ChildRows = new VGridRows(null, this);
			Properties = new RowProperties(this);
		}

		public VGridRows ChildRows { get; }
		public BaseRow ParentRow { get; internal set; }
		public RowProperties Properties { get; }
		public VGridOptionsRow OptionsRow { get; } = new VGridOptionsRow();
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		internal VGridRows OwnerRows { get; set; }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; OwnerRows?.Grid?.LayoutRows(); }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; OwnerRows?.Grid?.LayoutRows(); }
		}
	}

	public partial class EditorRow : BaseRow
	{
		public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
	}

	public partial class CategoryRow : BaseRow
	{
		public CategoryRow(string caption) { Properties.Caption = caption; }
	}

	/// <summary>The rows of the grid or the child rows of a row; a change lays the grid out again.</summary>
	public partial class VGridRows : IEnumerable<BaseRow>
	{
		readonly List<BaseRow> rows = new List<BaseRow>();
		readonly PropertyGridControl grid;
		readonly BaseRow parent;

		internal VGridRows(PropertyGridControl grid, BaseRow parent)
		{
			this.grid = grid;
			this.parent = parent;
		}

		internal PropertyGridControl Grid => grid ?? parent?.OwnerRows?.Grid;

		public int Count => rows.Count;
		public BaseRow this[int index] => rows[index];

		public int Add(BaseRow row)
		{
			rows.Add(row);
			row.ParentRow = parent;
			row.OwnerRows = this;
			Grid?.LayoutRows();
			return rows.Count - 1;
		}

		public void Remove(BaseRow row)
		{
			if (!rows.Remove(row)) return;
			row.ParentRow = null;
			row.OwnerRows = null;
			Grid?.LayoutRows();
		}

		public void Clear()
		{
			foreach (BaseRow row in rows)
				row.OwnerRows = null;
			rows.Clear();
			Grid?.LayoutRows();
		}

		public IEnumerator<BaseRow> GetEnumerator() => rows.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => rows.GetEnumerator();
	}
}

namespace DevExpress.XtraVerticalGrid.Events
{
	public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
	public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);

	/// <summary>The properties the grid asks for, of the first edited object; a handler may give others.</summary>
	public partial class CustomPropertyDescriptorsEventArgs : EventArgs
	{
		public CustomPropertyDescriptorsEventArgs(PropertyDescriptorCollection properties)
		{
			Properties = properties;
		}

		public PropertyDescriptorCollection Properties { get; set; }
	}

	public partial class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(BaseRow row)
		{
			Row = row;
		}

		public BaseRow Row { get; }
	}

	/// <summary>A header cell to draw; a handler that draws it sets Handled.</summary>
	public partial class CustomDrawRowHeaderCellEventArgs : EventArgs
	{
		public CustomDrawRowHeaderCellEventArgs(BaseRow row, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, string caption)
		{
			Row = row;
			Cache = cache;
			Bounds = bounds;
			Appearance = appearance;
			Caption = caption;
		}

		public BaseRow Row { get; }
		public GraphicsCache Cache { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public string Caption { get; set; }
		public bool Handled { get; set; }
	}
}
