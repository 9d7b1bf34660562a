/*
 * Builds DevExpress grid columns from a row type's data-definition attributes through
 * GridObjectHelper and checks the result. The checks cover which members get columns, their
 * captions, editors, limits and read-only state, the choices of select columns from instance and
 * shared populate handlers, columns expanded from a list member, and the accept and reject sets.
 * Each test makes a fresh helper and grid on a form, and Init replaces earlier columns each time
 * it runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppleUtil;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class GridObjectHelperTests
	{
		public enum Material { Steel, Copper }

		public class Row
		{
			[AutoFieldsControl.StringDefinition(label = "Name", maxLength = 12)]
			public string Name { get; set; }

			[AutoFieldsControl.NumberDefinition(label = "Length", decimals = 3, measureUnit = "mm", unitTarget = AutoFieldsControl.ShowUnitTarget.Label, unitType = "len", min = 1, max = 5)]
			public double Length { get; set; }

			[AutoFieldsControl.SelectDefinition(label = "Material", emptyString = "none")]
			public Material Material { get; set; }

			[AutoFieldsControl.CheckDefinition(label = "Buried", enabled = false)]
			public bool Buried { get; set; }

			[AutoFieldsControl.StringDefinition(label = "Hidden", visible = false)]
			public string Hidden { get; set; }

			[NotVisible, AutoFieldsControl.StringDefinition(label = "Internal")]
			public string Internal { get; set; }
		}

		public class Piece
		{
			[AutoFieldsControl.NumberDefinition(label = "Len", decimals = 2)]
			public double Len { get; set; }
		}

		public class Frame
		{
			[AutoFieldsControl.StringDefinition(label = "Name")]
			public string Name { get; set; }

			[BindingExpandable]
			public List<Piece> pieces = new List<Piece>();
		}

		/// <summary>
		/// Attributes are keyed by the prefix and member name, as "Row/Length", and vScale maps the
		/// unit type "len" to a factor of 1000.
		/// </summary>
		static GridObjectHelper Helper() => new GridObjectHelper(typeof(Row))
		{
			prefix = "Row",
			vScale = new Dictionary<object, double> { { "len", 1000 } },
			vFieldsAttributes = typeof(Row).GetProperties().ToDictionary(p => "Row/" + p.Name, p => p.GetCustomAttribute<AutoFieldsControl.DataDefinitionAttribute>()),
		};

		static GridColumn Column(GridView view, string field) => view.Columns.Single(c => c.FieldName == field);

		[Fact]
		public void InitGivesOneColumnPerVisibleMemberWithCaptionEditorAndReadOnlyState()
		{
			using (var form = new Form())
			{
				var grid = new GridControl { Dock = DockStyle.Fill };
				form.Controls.Add(grid);
				form.Show();
				var helper = Helper();
				helper.Init(grid);
				var view = (GridView)grid.MainView;

				// Hidden is left out by visible = false and Internal by the NotVisible attribute,
				// so four of the six properties get columns.
				Assert.Equal(new[] { "Name", "Length", "Material", "Buried" }, view.Columns.OrderBy(c => c.VisibleIndex).Select(c => c.FieldName));
				Assert.Equal(12, ((RepositoryItemTextEdit)Column(view, "Name").ColumnEdit).MaxLength);

				var length = Column(view, "Length");
				Assert.Equal("Length mm", length.Caption);
				var spin = (RepositoryItemSpinEdit)length.ColumnEdit;
				// 3 decimals of a value shown 1000 times larger leave none: whole steps, limits scaled.
				Assert.Equal(1m, spin.Increment);
				Assert.False(spin.IsFloatValue);
				// The limits 1 and 5 are shown scaled: 1 × 1000 = 1000 and 5 × 1000 = 5000.
				Assert.Equal(1000m, spin.MinValue);
				Assert.Equal(5000m, spin.MaxValue);

				var combo = (RepositoryItemImageComboBox)Column(view, "Material").ColumnEdit;
				// The empty choice comes first as DBNull, then the enum values in declaration
				// order.
				Assert.Equal(new object[] { System.DBNull.Value, Material.Steel, Material.Copper }, combo.Items.Select(i => i.Value));
				Assert.IsType<RepositoryItemCheckEdit>(Column(view, "Buried").ColumnEdit);

				// enabled = false on Buried makes its column read-only; ReadOnly can then switch
				// any column by field name.
				Assert.True(Column(view, "Buried").OptionsColumn.ReadOnly);
				Assert.False(Column(view, "Name").OptionsColumn.ReadOnly);
				helper.ReadOnly("Name", true);
				Assert.True(Column(view, "Name").OptionsColumn.ReadOnly);
			}
		}

		[Fact]
		public void FocusingARowOfTheGridReachesTheHelpersHandler()
		{
			using (var form = new Form())
			{
				var grid = new GridControl();
				form.Controls.Add(grid);
				var rows = new List<Row> { new Row { Name = "a" }, new Row { Name = "b" } };
				grid.DataSource = rows;
				var helper = Helper();
				var focused = new List<object>();
				// The handler is attached before Init, and setting the focused row to 1 must
				// report the second list element.
				helper.OnFocusedRowChangedHandler += (s, e) => focused.Add(e.row);
				helper.Init(grid);
				((GridView)grid.MainView).FocusedRowHandle = 1;
				Assert.Equal(new object[] { rows[1] }, focused);
			}
		}

		[Fact]
		public void RefreshAsksThePopulateHandlerForTheChoicesAgain()
		{
			using (var form = new Form())
			{
				var grid = new GridControl();
				form.Controls.Add(grid);
				var choices = new List<string> { "A" };
				var helper = Helper();
				helper.OnPopulateSelect += (s, e) =>
				{
					foreach (var c in choices) e.select.Items.Add(new ImageComboBoxItem { Description = c, Value = c });
				};
				helper.Init(grid);
				var combo = (RepositoryItemImageComboBox)Column((GridView)grid.MainView, "Material").ColumnEdit;
				Assert.Equal(new object[] { System.DBNull.Value, "A" }, combo.Items.Select(i => i.Value));

				choices.Add("B");
				// After Refresh the list is A and B once each, so the choices are rebuilt rather
				// than appended to.
				helper.Refresh();
				Assert.Equal(new object[] { System.DBNull.Value, "A", "B" }, combo.Items.Select(i => i.Value));
			}
		}

		[Fact]
		public void WithoutAHandlerOfItsOwnTheSharedDefaultHandlerFillsTheChoices()
		{
			// The default handler is static and shared, so it is removed in finally to keep it
			// from filling the choices of other tests.
			AutoFieldsControl.OnPopulateSelectEvent fill = (s, e) => e.select.Items.Add(new ImageComboBoxItem { Description = "X", Value = "X" });
			AutoFieldsControl.OnPopulateSelectDefault += fill;
			try
			{
				using (var form = new Form())
				{
					var grid = new GridControl();
					form.Controls.Add(grid);
					Helper().Init(grid);
					var combo = (RepositoryItemImageComboBox)Column((GridView)grid.MainView, "Material").ColumnEdit;
					Assert.Equal(new object[] { System.DBNull.Value, "X" }, combo.Items.Select(i => i.Value));
				}
			}
			finally
			{
				AutoFieldsControl.OnPopulateSelectDefault -= fill;
			}
		}

		[Fact]
		public void AnExpandedGroupGetsItsNumberFieldOncePerElementWithItsDecimals()
		{
			using (var form = new Form())
			{
				var grid = new GridControl();
				form.Controls.Add(grid);
				// expandGrupsCount 2 turns the pieces list into two numbered columns,
				// pieces[1]/Len and pieces[2]/Len, which take the attribute stored under
				// "Frame/pieces/Len"; the caption adds the number to the label, as Len2.
				var helper = new GridObjectHelper(typeof(Frame))
				{
					prefix = "Frame",
					expandGrupsCount = 2,
					vFieldsAttributes = new Dictionary<string, AutoFieldsControl.DataDefinitionAttribute>
					{
						{ "Frame/Name", typeof(Frame).GetProperty("Name").GetCustomAttribute<AutoFieldsControl.DataDefinitionAttribute>() },
						{ "Frame/pieces/Len", typeof(Piece).GetProperty("Len").GetCustomAttribute<AutoFieldsControl.DataDefinitionAttribute>() },
					},
				};
				helper.Init(grid);
				var view = (GridView)grid.MainView;
				Assert.Equal(new[] { "Name", "pieces[1]/Len", "pieces[2]/Len" }, view.Columns.Select(c => c.FieldName));
				Assert.Equal("Len2", Column(view, "pieces[2]/Len").Caption);
				// two decimals: a numeric mask with a precision of 2
				Assert.Equal("n2", ((RepositoryItemSpinEdit)Column(view, "pieces[1]/Len").ColumnEdit).Mask.EditMask);
			}
		}

		[Fact]
		public void AcceptAndRejectSetsPickTheColumns()
		{
			using (var form = new Form())
			{
				var grid = new GridControl();
				form.Controls.Add(grid);
				var helper = Helper();
				// A rejected name drops only its column; once the reject set is cleared, a
				// non-empty accept set keeps only the names it lists.
				helper.vReject.Add("Length");
				helper.Init(grid);
				Assert.Equal(new[] { "Name", "Material", "Buried" }, ((GridView)grid.MainView).Columns.Select(c => c.FieldName));

				helper.vReject.Clear();
				helper.vAccept.Add("Buried");
				// The second Init leaves just Buried, so the columns of the first run are
				// replaced, not kept.
				helper.Init(grid);
				Assert.Equal(new[] { "Buried" }, ((GridView)grid.MainView).Columns.Select(c => c.FieldName));
			}
		}
	}
}
