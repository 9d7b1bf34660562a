/*
 * Tests for AutoPropertiesControl, which shows an annotated object as rows of a vertical grid.
 * Group labels become category rows with editor rows beneath them, and a nested class gets a row
 * of its own with child rows. Show<T> attaches the OnInit handler, fills the form with the grid,
 * shows it and calls Reset. The handler supplies the object, the unit scales in vScale and the
 * member names to leave out in vReject. Edits go through Type and are written back by SaveData or
 * by the grid's timer once typing pauses. Rows are found by caption at any depth through AllRows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using TeltaZo;
using TeltaZo.Controls;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class AutoPropertiesControlTests
	{
		public enum Material { Steel, Copper }

		public class Pipe
		{
			[AutoFieldsControl.StringDefinition(label = "Name", groupLabel = "General")]
			public string Name { get; set; } = "P1";

			// Kept in metres, shown in millimetres (the "length" scale the tests give is 1000).
			[AutoFieldsControl.NumberDefinition(label = "Length", measureUnit = "mm", unitTarget = AutoFieldsControl.ShowUnitTarget.Label, unitType = "length", min = 0, max = 5000, groupLabel = "General")]
			public double Length { get; set; } = 2.5;

			[AutoFieldsControl.CheckDefinition(label = "Buried", groupLabel = "General")]
			public bool Buried { get; set; } = true;

			[AutoFieldsControl.SelectDefinition(label = "Material", groupLabel = "Details")]
			public Material Material { get; set; } = Material.Copper;

			/// <summary>
			/// The tests that put "Secret" in vReject leave Details with Material as its only row.
			/// </summary>
			[AutoFieldsControl.StringDefinition(label = "Secret", groupLabel = "Details")]
			public string Secret { get; set; } = "x";
		}

		/// <summary>
		/// Inlet's class definition gives it a row labelled "Inlet" whose child rows are Pipe's
		/// members.
		/// </summary>
		public class Station
		{
			[AutoFieldsControl.StringDefinition(label = "Code")]
			public string Code { get; set; } = "S1";

			[AutoFieldsControl.ClassDefinition(label = "Inlet")]
			public Pipe Inlet { get; set; } = new Pipe { Name = "In" };
		}

		/// <summary>Records what OnValidateValue is given.</summary>
		class CheckingControl : AutoPropertiesControl
		{
			/// <summary>
			/// Values in the order OnValidateValue received them, which the range test compares
			/// after each save.
			/// </summary>
			internal readonly List<double> validated = new List<double>();

			/// <summary>
			/// Only the recording is overridden, so the value given here is the one the base
			/// control then stores.
			/// </summary>
			protected override void OnValidateValue(Field field, ref double value)
			{
				validated.Add(value);
			}
		}

		/// <summary>
		/// Keyed by the Length member's unitType "length": 2.5 m × 1000 is shown as 2500, and 1200
		/// typed is saved as 1.2.
		/// </summary>
		static readonly Dictionary<object, double> Millimetres = new Dictionary<object, double> { { "length", 1000 } };

		/// <summary>
		/// Generic so that the recording subclass is built and shown the same way as the plain
		/// control.
		/// </summary>
		static T Show<T>(Form form, AutoPropertiesControl.OnInitEvent onInit) where T : AutoPropertiesControl, new()
		{
			var grid = new T { Dock = DockStyle.Fill };
			grid.OnInit += onInit;
			form.Controls.Add(grid);
			form.Show();
			grid.Reset();
			return grid;
		}

		/// <summary>
		/// Depth first: each row comes before its children, recursively, so editor rows under
		/// categories and class rows are reached.
		/// </summary>
		static IEnumerable<BaseRow> AllRows(IEnumerable<BaseRow> rows) => rows.SelectMany(r => new[] { r }.Concat(AllRows(r.ChildRows)));

		/// <summary>
		/// Single makes a missing or repeated caption anywhere in the tree fail the test.
		/// </summary>
		static BaseRow Row(AutoPropertiesControl grid, string caption) => AllRows(grid.Rows).Single(r => r.Properties.Caption == caption);

		/// <summary>
		/// The editor instance behind the row's repository item; the test at the end of the first
		/// case shows it is parented to the grid.
		/// </summary>
		static BaseEdit Editor(BaseRow row) => row.Properties.RowEdit.OwnerEdit;

		/// <summary>Types into the editor's box, as a user does once the grid has focused the row.</summary>
		static void Type(AutoPropertiesControl grid, BaseRow row, string text)
		{
			grid.FocusedRow = row;
			Editor(row).Controls.OfType<TextBox>().Single().Text = text;
		}

		[Fact]
		public void OnInitShowsOneRowPerAcceptedMemberUnderItsCategory()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var grid = Show<AutoPropertiesControl>(form, (s, e) =>
				{
					e.obj = new Pipe();
					e.vScale = Millimetres;
					e.vReject = new HashSet<string> { "Secret" };
				});

				// Categories follow the group labels in member order, General before Details.
				Assert.Equal(new[] { "General", "Details" }, grid.Rows.Select(r => r.Properties.Caption));
				Assert.All(grid.Rows, r => Assert.IsType<CategoryRow>(r));
				// The unit joins the label between its (hidden) brackets.
				Assert.Equal(new[] { "Name", "Length" + "s2188" + "mm" + "s1516", "Buried" }, grid.Rows[0].ChildRows.Select(r => r.Properties.Caption));
				Assert.Equal(new[] { "Material" }, grid.Rows[1].ChildRows.Select(r => r.Properties.Caption));

				BaseRow length = grid.Rows[0].ChildRows[1];
				Assert.Equal("P1", Editor(grid.Rows[0].ChildRows[0]).EditValue);
				Assert.IsAssignableFrom<DevExpress.XtraEditors.SpinEdit>(Editor(length));
				// The stored 2.5 m times the "length" scale of 1000.
				Assert.Equal(2500d, Editor(length).EditValue);
				Assert.IsAssignableFrom<DevExpress.XtraEditors.CheckEdit>(Editor(grid.Rows[0].ChildRows[2]));
				Assert.Equal(true, Editor(grid.Rows[0].ChildRows[2]).EditValue);
				Assert.IsType<ImageComboBoxEdit>(Editor(grid.Rows[1].ChildRows[0]));
				Assert.Equal(Material.Copper, Editor(grid.Rows[1].ChildRows[0]).EditValue);
				// The editors stand in the grid beside their captions.
				Assert.Same(grid, Editor(length).Parent);
			}
		}

		[Fact]
		public void EditingARowWritesTheScaledValueBackAndRaisesTheChangeField()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var pipe = new Pipe();
				var changes = new List<string>();
				var grid = Show<AutoPropertiesControl>(form, (s, e) => { e.obj = pipe; e.vScale = Millimetres; });
				grid.OnChangeField += (s, e) => changes.Add(e.fieldName);
				// Zero lets the timer save as soon as it ticks, rather than waiting for a pause.
				grid.minModifiedTime = 0;

				Type(grid, Row(grid, "Length" + "s2188" + "mm" + "s1516"), "1200");
				// Saved by the timer once typing pauses.
				Assert.True(TestWait.Until(() => { Application.DoEvents(); return changes.Count > 0; }));
				// 1200 mm divided by 1000 gives 1.2 m; the precision of 9 places allows for
				// rounding in the division.
				Assert.Equal(1.2, pipe.Length, 9);
				Assert.Equal(new[] { "Length" }, changes);
			}
		}

		[Fact]
		public void ANumberOutOfRangeIsBroughtBackAndOnlyNumbersAreValidated()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var pipe = new Pipe();
				var grid = Show<CheckingControl>(form, (s, e) => { e.obj = pipe; e.vScale = Millimetres; });
				BaseRow length = Row(grid, "Length" + "s2188" + "mm" + "s1516");

				Type(grid, length, "7000");
				grid.SaveData();
				// The maximum is in the shown unit: 5000 mm, kept as 5 m and shown as 5000 again.
				Assert.Equal(5d, pipe.Length);
				Assert.Equal(5000d, Editor(length).EditValue);
				// The validated value is the already clamped one, 5000 mm, given in metres as 5.
				Assert.Equal(new[] { 5d }, grid.validated);

				Type(grid, Row(grid, "Name"), "P2");
				grid.SaveData();
				Assert.Equal("P2", pipe.Name);
				// Saving a string field does not call OnValidateValue, so the list still holds
				// only 5.
				Assert.Equal(new[] { 5d }, grid.validated);
			}
		}

		[Fact]
		public void FieldsAreEnabledAndShownByNameResetRenewAndSaveData()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var pipe = new Pipe();
				var grid = Show<AutoPropertiesControl>(form, (s, e) => { e.obj = pipe; e.vScale = Millimetres; });

				// Both are addressed by member name, not by caption.
				grid.FieldEnable("Name", false);
				grid.FieldShow("Buried", false);
				Assert.False(Editor(Row(grid, "Name")).Enabled);
				Assert.False(Row(grid, "Buried").Visible);

				// Renew reads the object again with the last scales.
				pipe.Length = 3;
				grid.Renew();
				Assert.Equal(3000d, Editor(Row(grid, "Length" + "s2188" + "mm" + "s1516")).EditValue);

				// An edit waits for SaveData.
				grid.FieldEnable("Name", true);
				Type(grid, Row(grid, "Name"), "Main");
				Assert.Equal("P1", pipe.Name);
				grid.SaveData();
				Assert.Equal("Main", pipe.Name);

				// Reset asks OnInit again; Reset(args) takes the arguments given.
				pipe = new Pipe { Name = "Second" };
				// OnInit reads the variable pipe when it runs, so the new object is what Reset
				// loads; the rows are rebuilt, which shows Buried again.
				grid.Reset();
				Assert.Equal("Second", Editor(Row(grid, "Name")).EditValue);
				Assert.True(Row(grid, "Buried").Visible);
				// These arguments give no vScale, and the Station's Code row and its Inlet's Name
				// row are both found by caption.
				grid.Reset(new AutoPropertiesControl.OnInitArgs { obj = new Station() });
				Assert.Equal(new[] { "S1", "In" }, new[] { "Code", "Name" }.Select(c => Editor(Row(grid, c)).EditValue));
			}
		}

		[Fact]
		public void AFieldDisabledAndOneHiddenStaySoAfterAResize()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var grid = Show<AutoPropertiesControl>(form, (s, e) => { e.obj = new Pipe(); e.vScale = Millimetres; });
				grid.FieldEnable("Name", false);
				grid.FieldShow("Buried", false);

				int width = grid.Width;
				// Widening the form resizes the docked grid, and the earlier FieldEnable and
				// FieldShow settings survive the new layout.
				form.Width += 60;
				Assert.Equal(width + 60, grid.Width);
				Assert.False(Editor(Row(grid, "Name")).Enabled);
				Assert.False(Row(grid, "Buried").Visible);
			}
		}

		[Fact]
		public void ANestedClassGivesChildRowsAndTheCallersDefinitionsGoByKey()
		{
			using (var form = new Form { Width = 400, Height = 300 })
			{
				var station = new Station();
				var grid = Show<AutoPropertiesControl>(form, (s, e) =>
				{
					e.obj = station;
					e.prefix = "plant";
					// Keyed by prefix, class name and member names.
					e.vFields = new Dictionary<string, AutoFieldsControl.DataDefinitionAttribute>
					{
						{ "plant/Station/Inlet/Name", new AutoFieldsControl.StringDefinitionAttribute(label: "Inlet name", groupLabel: "General") },
					};
					// A rejected nested member is named by its owner and member joined with "=>",
					// as the change events name it.
					e.vReject = new HashSet<string> { "Inlet=>Secret" };
				});

				BaseRow inlet = Row(grid, "Inlet");
				// The class row itself is read-only; its members are edited through the child
				// rows.
				Assert.True(Editor(inlet).Properties.ReadOnly);
				// Its class's members are its child rows.
				Assert.Equal(new[] { "Buried", "Inlet name", "Length" + "s2188" + "mm" + "s1516", "Material" },
					inlet.ChildRows.OfType<EditorRow>().Select(r => r.Properties.Caption).OrderBy(c => c));

				var changes = new List<string>();
				grid.OnChangeField += (s, e) => changes.Add(e.fieldName);
				Type(grid, Row(grid, "Inlet name"), "North");
				grid.SaveData();
				Assert.Equal("North", station.Inlet.Name);
				// Saving the child row writes into station.Inlet and names the field
				// "Inlet=>Name".
				Assert.Equal(new[] { "Inlet=>Name" }, changes);
			}
		}
	}
}
