/*
 * Tests for DataInterface and UIDataInterface against PostgreSQL through Npgsql, with the
 * connection string taken from BASELIB_TEST_DB or a local default. Each database test makes a
 * table of its own through Db, whose id, name and weight columns match Part's fields, and drops it
 * on dispose. Add binds an editor by setting TableName and FieldName before parenting it.
 * DataInterface then maps the editors to columns, fills them from an object and saves them back,
 * matching editors by the same table and field names. The tests without a database use the table
 * name only as a binding key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class DataInterfaceTests
	{
		static readonly string ConnectionString = Environment.GetEnvironmentVariable("BASELIB_TEST_DB")
			?? "Host=127.0.0.1;Username=baselib;Password=baselib;Database=baselib";

		/// <summary>A table of the test's own on the real database, dropped at the end.</summary>
		sealed class Db : IDisposable
		{
			public readonly NpgsqlConnection Connection = new NpgsqlConnection(ConnectionString);
			/// <summary>
			/// A GUID in "N" form is 32 hex digits with no hyphens, so the name is a plain
			/// identifier and no two tests share a table.
			/// </summary>
			public readonly string Table = "di_" + Guid.NewGuid().ToString("N");

			public Db()
			{
				Connection.Open();
				// The 30 in varchar(30) is the MaxLength the constructor test expects on the Name
				// editor.
				Exec("CREATE TABLE " + Table + " (id serial PRIMARY KEY, name varchar(30), weight double precision)");
			}

			public object Exec(string sql, int id = 0)
			{
				using (var c = Connection.CreateCommand()) {
					c.CommandText = sql;
					c.Parameters.AddWithValue("id", id);
					return c.ExecuteScalar();
				}
			}

			public void Dispose()
			{
				// Needs an open connection, so the test that closes it opens it again before the
				// end.
				Exec("DROP TABLE " + Table);
				Connection.Dispose();
			}
		}

		public class Part
		{
			/// <summary>
			/// Starting at -1, Write inserts the record and returns the id the serial column gave
			/// it.
			/// </summary>
			public int ID = -1;
			public string Name;
			public double Weight;
		}

		static T Add<T>(Control parent, T editor, string table, string field) where T : Control, IRWDataField
		{
			editor.TableName = table;
			editor.FieldName = field;
			parent.Controls.Add(editor);
			return editor;
		}

		[Fact]
		public void WriteInsertsANewRowAndUpdatesItByItsId()
		{
			using (var db = new Db()) {
				var part = new Part { Name = "bolt", Weight = 2.5 };
				part.ID = DataInterface.Write(db.Table, part, db.Connection);
				Assert.True(part.ID > 0);

				part.Name = "nut";
				Assert.Equal(part.ID, DataInterface.Write(db.Table, part, db.Connection));
				// count(*) returns a bigint, hence 1L: the second Write updated the row instead of
				// adding one.
				Assert.Equal(1L, db.Exec("SELECT count(*) FROM " + db.Table));
				Assert.Equal("nut", db.Exec("SELECT name FROM " + db.Table + " WHERE id = @id", part.ID));
				Assert.Equal(2.5, db.Exec("SELECT weight FROM " + db.Table + " WHERE id = @id", part.ID));
			}
		}

		[Fact]
		public void WriteWithAnIdNotInTheTableInsertsThatIdAndLeavesAClosedConnectionClosed()
		{
			using (var db = new Db()) {
				db.Connection.Close();
				// An id the table lacks is inserted as given, and Write opens the closed
				// connection and closes it again.
				Assert.Equal(42, DataInterface.Write(db.Table, new Part { ID = 42, Name = "pin" }, db.Connection));
				Assert.Equal(System.Data.ConnectionState.Closed, db.Connection.State);

				// Reopened for the query and for Db's DROP on dispose.
				db.Connection.Open();
				Assert.Equal("pin", db.Exec("SELECT name FROM " + db.Table + " WHERE id = @id", 42));
			}
		}

		[Fact]
		public void ConstructorMapsTheBoundEditorsToTheTablesColumns()
		{
			using (var db = new Db())
			using (var form = new Form()) {
				var panel = new Panel();
				form.Controls.Add(panel);
				var name    = Add(panel, new TeltaZo.TextEdit(), db.Table, "Name");
				var missing = Add(form, new TeltaZo.TextEdit(), db.Table, "Colour");
				var other   = Add(form, new TeltaZo.TextEdit(), "other", "Name");
				other.MaxLength = 7;

				// The constructor does the mapping; disposing it at once leaves the editors as it
				// set them.
				new DataInterface(db.Table, form, db.Connection).Dispose();

				// The editor inside the panel is still found, and it takes its length from
				// varchar(30); the editor for a missing column is disabled, and the editor for
				// another table is left as it was.
				Assert.Equal(30, name.MaxLength);
				Assert.True(name.Enabled);
				Assert.False(missing.Enabled);
				Assert.True(other.Enabled);
				Assert.Equal(7, other.MaxLength);
			}
		}

		[Fact]
		public void PopulateFillsTheEditorsAndSaveWritesThemBackIntoTheObject()
		{
			using (var db = new Db())
			using (var form = new Form()) {
				var name   = Add(form, new TeltaZo.TextEdit(), db.Table, "Name");
				var weight = Add(form, new TeltaZo.SpinEdit(), db.Table, "Weight");

				DataInterface.Populate(db.Table, form, new Part { Name = "bolt", Weight = 2.5 });
				Assert.Equal("bolt", name.Text);
				Assert.Equal(2.5m, Convert.ToDecimal(weight.EditValue));

				name.Text = "nut";
				weight.Text = "4";
				var part = new Part();
				// SaveField writes only Name, so Weight keeps its default 0.
				DataInterface.SaveField(db.Table, "Name", form, part);
				Assert.Equal("nut", part.Name);
				Assert.Equal(0.0, part.Weight);
				DataInterface.Save(db.Table, form, part);
				Assert.Equal(4.0, part.Weight);

				part.ID = DataInterface.Write(db.Table, part, db.Connection);
				Assert.Equal("nut", db.Exec("SELECT name FROM " + db.Table + " WHERE id = @id", part.ID));

				// Clear empties the editors but leaves them enabled.
				DataInterface.Clear<Part>(db.Table, form);
				Assert.Equal("", name.Text);
				Assert.True(name.Enabled);
			}
		}

		[Fact]
		public void PopulateWithUseEnableDisablesForANullObjectAndReenablesOnlyTheDataChangedContainers()
		{
			using (var form = new Form()) {
				// The container is recognized by its Name.
				var box    = new Panel { Name = DataInterface.DataChangedContainerName };
				form.Controls.Add(box);
				var name   = Add(box, new TeltaZo.TextEdit(), "parts", "Name");
				var weight = Add(form, new TeltaZo.SpinEdit(), "parts", "Weight");
				name.Text = "bolt";

				DataInterface.Populate<Part>("parts", form, null, useEnable: true);
				Assert.Equal("", name.Text);
				Assert.False(name.Enabled);
				Assert.False(weight.Enabled);
				// Disabling took the editor out of the data-changed container.
				Assert.Same(form, name.Parent);

				box.Controls.Add(name);
				// After the editor is put back, only the data-changed container's editor is
				// enabled again; weight stays disabled.
				DataInterface.Populate("parts", form, new Part { Name = "nut" }, useEnable: true);
				Assert.True(name.Enabled);
				Assert.False(weight.Enabled);
				Assert.Equal("nut", name.Text);
			}
		}

		[Fact]
		public void ScaleOfTheEditorsUnitMultipliesOnPopulateAndDividesOnSave()
		{
			using (var form = new Form()) {
				var weight = Add(form, new TeltaZo.SpinEdit { Unit = "kg" }, "parts", "Weight");
				var scale = new Dictionary<object, double> { { "kg", 1000.0 } };

				DataInterface.Populate("parts", form, new Part { Weight = 2.5 }, scale);
				// 2.5 × the "kg" scale of 1000.
				Assert.Equal(2500m, Convert.ToDecimal(weight.EditValue));

				weight.Text = "500";
				var part = new Part();
				DataInterface.Save("parts", form, part, scale);
				// 500 / 1000 = 0.5 on the way back.
				Assert.Equal(0.5, part.Weight);
			}
		}

		[Fact]
		public void ABoundPanelIsLetGoOnceItsFormIsDisposed()
		{
			// Made on a thread of its own, so no stale slot of this thread's stack holds the panel.
			WeakReference panel = null;
			var thread = new System.Threading.Thread(() => {
				var form = new Form();
				var ui = new UIDataInterface();
				form.Controls.Add(ui);
				form.Show();
				ui.Bind();
				Application.DoEvents();
				form.Close();
				form.Dispose();
				Application.DoEvents();
				panel = new WeakReference(ui);
			});
			// WinForms needs a single-threaded apartment.
			thread.SetApartmentState(System.Threading.ApartmentState.STA);
			thread.Start();
			thread.Join();
			// Up to three collections with finalizers run in between, since the panel can be freed
			// only after the form's finalizable parts are.
			for (int i = 0; i < 3 && panel.IsAlive; i++) {
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}
			Assert.False(panel.IsAlive);
		}

		[Fact]
		public void ResetUnitsTakesTheSameUnitKeysAgainToSwitchTheUnits()
		{
			UIDataInterface.ResetUnits(new Dictionary<string, string> { { "len", "mm" } }, new Dictionary<object, double> { { "len", 1000.0 } });
			// Calling again with the same key "len" must not throw.
			Assert.Null(Record.Exception(() => UIDataInterface.ResetUnits(new Dictionary<string, string> { { "len", "m" } }, new Dictionary<object, double> { { "len", 1.0 } })));
		}
	}
}
