/*
 * Tests for the binding sources TeltaZo.BindingList, BindingObject and BindingDictionary, seen
 * through a DataGridView or through the property descriptors they give. The record classes carry
 * the attributes that choose columns. Visible makes a shown column, and Name makes a column that
 * is not browsable. Hidden drops a member even when Visible is also present, while
 * BindingExpandable spreads a list member into one column per index. Scale multiplies a value by
 * the entry for its unit. Grid binds a source to a shown grid and pumps messages once so columns
 * and rows exist; changes made later need another DoEvents before the grid reflects them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	/// <summary>
	/// Records under Order.parts: only code gives a shown column when parts is expanded.
	/// </summary>
	public class Part
	{
		[Visible("Code")] public string code;
		[Name("Note")] public string note;
	}

	public class Order
	{
		[Visible("Number")] public int number;
		[Name("Customer")] public string customer;
		[Hidden, Visible("Secret")] public string secret;
		/// <summary>
		/// With no attribute this member has no column.
		/// </summary>
		public int unmarked;
		/// <summary>
		/// Expanded into one column per index up to the largest count among the records.
		/// </summary>
		[BindingExpandable] public List<Part> parts = new List<Part>();

		/// <summary>
		/// Used by AddNew when neither handler supplies an object, which is why the third AddNew
		/// gives number 99.
		/// </summary>
		public static Order AddNew() { return new Order { number = 99 }; }
	}

	/// <summary>
	/// Abstract, so a list of Shape can only make new records when a concrete type is given.
	/// </summary>
	public abstract class Shape
	{
		[Visible("Side")] public double side;
	}

	public class Square : Shape
	{
	}

	public class Beam
	{
		[Visible("Length"), Scale("mm")] public double length;
		[Visible("Name")] public string name { get; set; }
		/// <summary>
		/// Visible with false gives no column, as the BindingObject test shows.
		/// </summary>
		[Visible("Weight", false)] public double weight;
		public int id;
	}

	public class Item
	{
		[Visible("Id")] public string Id { get; set; }
		public int value;
	}

	public class BindingTests
	{
		static DataGridView Grid(Form form, object source)
		{
			// Without the new-row placeholder, Rows.Count equals the number of records.
			var grid = new DataGridView { AllowUserToAddRows = false, Dock = DockStyle.Fill };
			form.Controls.Add(grid);
			form.Show();
			grid.DataSource = source;
			Application.DoEvents();
			return grid;
		}

		static string[] Columns(DataGridView grid)
		{
			// The data property names are the descriptor names the source gave.
			return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray();
		}

		[Fact]
		public void ListAsGridSourceShowsVisibleAndExpandedColumnsAndFollowsChanges()
		{
			var orders = new List<Order>
			{
				new Order { number = 1, parts = { new Part { code = "A" } } },
				new Order { number = 2, parts = { new Part { code = "B" }, new Part { code = "C" } } },
			};
			var list = new TeltaZo.BindingList<Order>(orders);
			var events = new List<string>();
			list.OnAdd += (s, e) => events.Add("add");
			list.OnRemove += (s, e) => events.Add("remove");
			list.OnReplace += (s, e) => events.Add("replace");
			list.ListChanged += (s, e) => events.Add(e.ListChangedType.ToString());
			using (var form = new Form())
			{
				var grid = Grid(form, list);
				// The second order has two parts, so there are two expanded columns, named with a
				// 1-based index.
				Assert.Equal(new[] { "Number", "parts[1]/Code", "parts[2]/Code" }, Columns(grid));
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal("C", grid.Rows[1].Cells[2].Value);
				// The first order has only one part, so its second part column is null.
				Assert.Null(grid.Rows[0].Cells[2].Value);

				list.Add(new Order { number = 3 });
				Application.DoEvents();
				Assert.Equal(3, grid.Rows.Count);
				list[2] = new Order { number = 4 };
				Application.DoEvents();
				Assert.Equal(4, grid.Rows[2].Cells[0].Value);
				list.RemoveAt(0);
				Application.DoEvents();
				Assert.Equal(2, grid.Rows.Count);
				// For each operation the list's own event comes before ListChanged.
				Assert.Equal(new[] { "add", "ItemAdded", "replace", "ItemChanged", "remove", "ItemDeleted" }, events);
			}
		}

		[Fact]
		public void ColumnsListHiddenNameColumnsAndSkipHiddenAndUnnamedMembers()
		{
			// GetItemProperties(null) gives the descriptors for the whole record: Number is
			// browsable, Customer is not, and secret and unmarked are absent.
			var props = new TeltaZo.BindingList<Order>(new List<Order>()).GetItemProperties(null).Cast<PropertyDescriptor>();
			// With no records the expandable member has no groups: no column at all.
			Assert.Equal(new[] { "Number:True", "Customer:False" }, props.Select(p => p.Name + ":" + p.IsBrowsable));
		}

		[Fact]
		public void AddNewTriesBeforeNewThenOnNewThenStaticAddNewThenNewType()
		{
			var list = new TeltaZo.BindingList<Order>(new List<Order>());
			var veto = true;
			Order supplied = null;
			list.onBeforeNew += (s, e) => e.accept = !veto;
			list.onNew += (s, e) => e.newObject = supplied;
			// onBeforeNew refuses, so AddNew returns null and nothing is added.
			Assert.Null(list.AddNew());
			Assert.Equal(0, list.Count);

			veto = false;
			supplied = new Order { number = 7 };
			Assert.Same(supplied, list.AddNew());
			supplied = null;
			// onNew now supplies null, so the static Order.AddNew is used.
			Assert.Equal(99, ((Order)list.AddNew()).number);
			Assert.Equal(2, list.Count);

			// The type given to the constructor is what AddNew makes for an abstract element type;
			// without it, nothing is made or added.
			Assert.IsType<Square>(new TeltaZo.BindingList<Shape>(new List<Shape>(), typeof(Square)).AddNew());
			var noMaker = new TeltaZo.BindingList<Shape>(new List<Shape>());
			Assert.Null(noMaker.AddNew());
			Assert.Equal(0, noMaker.Count);
		}

		[Fact]
		public void CopyingAsACollectionGivesTheRecords()
		{
			var a = new Order { number = 1 };
			var b = new Order { number = 2 };
			// ArrayList's constructor reads the list through ICollection's Count and CopyTo, so
			// this checks that they give the records in order.
			var copy = new System.Collections.ArrayList(new TeltaZo.BindingList<Order>(new List<Order> { a, b }));
			Assert.Equal(new object[] { a, b }, copy.ToArray());
		}

		[Fact]
		public void RemovingBelowMinCountIsRefused()
		{
			var a = new Order();
			var list = new TeltaZo.BindingList<Order>(new List<Order> { a, new Order() }) { minCount = 2 };
			var removed = 0;
			list.OnRemove += (s, e) => removed++;
			// At minCount 2 with two records, RemoveAt, Remove and Clear are all refused, and
			// OnRemove is not raised.
			list.RemoveAt(0);
			Assert.False(list.Remove(a));
			list.Clear();
			Assert.Equal(2, list.Count);
			Assert.Equal(0, removed);

			list.minCount = 1;
			// The handler refuses only a; RemoveAt(0) is a and is refused, and RemoveAt(1) removes
			// the other record.
			list.onBeforeRemove += (s, e) => e.accept = e.obj != a;
			list.RemoveAt(0);
			Assert.Equal(2, list.Count);
			list.RemoveAt(1);
			Assert.Equal(new[] { a }, list.ToArray());
		}

		[Fact]
		public void ObjectAsGridSourceShowsOneScaledRowAndResetShowsAnother()
		{
			var beam = new Beam { length = 1.5, name = "B1", weight = 3 };
			var scale = new Dictionary<object, double> { { "mm", 1000 } };
			var source = new BindingObject<Beam>(beam, scale);
			using (var form = new Form())
			{
				var grid = Grid(form, source);
				Assert.Equal(new[] { "Length", "Name" }, Columns(grid));
				Assert.Equal(1, grid.Rows.Count);
				// 1.5 times the "mm" entry of 1000.
				Assert.Equal(1500.0, grid.Rows[0].Cells[0].Value);

				grid.Rows[0].Cells[0].Value = 2500.0;
				// A value written in the grid is divided back: 2500 / 1000 = 2.5.
				Assert.Equal(2.5, beam.length);

				// The same source now shows another object; the grid shows it after DoEvents.
				source.Reset(new Beam { length = 0.25, name = "B2" });
				Application.DoEvents();
				Assert.Equal(250.0, grid.Rows[0].Cells[0].Value);
				Assert.Equal("B2", grid.Rows[0].Cells[1].Value);
			}
		}

		[Fact]
		public void ValuesWithoutScaleEntryShowAsStored()
		{
			var props = new BindingObject<Beam>(null, new Dictionary<object, double> { { "kg", 2 } }).GetItemProperties(null);
			// The scale has no "mm" entry, so 1.5 is shown as stored; a null record gives null.
			Assert.Equal(1.5, props["Length"].GetValue(new Beam { length = 1.5 }));
			Assert.Null(props["Length"].GetValue(null));
		}

		static Item I(string id, int value = 0) { return new Item { Id = id, value = value }; }

		[Fact]
		public void DictionaryFollowsAddInsertReplaceAndRemove()
		{
			var dict = new Dictionary<string, Item> { { "a", I("a") }, { "b", I("b") } };
			// Records are keyed by their Id property, which is also the dictionary's key.
			var list = new BindingDictionary<string, Item>(dict, "Id");
			var changes = new List<ListChangedType>();
			list.ListChanged += (s, e) => changes.Add(e.ListChangedType);
			using (var form = new Form())
			{
				var grid = Grid(form, list);
				list.Add(I("c"));
				// Insert puts d in front in the list, while the dictionary stays keyed by Id.
				list.Insert(0, I("d"));
				Application.DoEvents();
				Assert.Equal(4, grid.Rows.Count);
				Assert.Equal(new[] { "d", "a", "b", "c" }, list.Select(i => i.Id));

				var a2 = I("a", 2);
				list.Add(a2);
				// Adding a record whose key is already there replaces the old record in place: a
				// stays second, and the last one added (value 3) wins in both.
				list.Add(I("a", 3));
				Assert.Equal(new[] { "d", "a", "b", "c" }, list.Select(i => i.Id));
				Assert.Equal(3, dict["a"].value);
				Assert.Equal(3, list[1] is Item x ? x.value : 0);

				// Replacing the record at index 2 (b) with e moves the dictionary entry from key b
				// to key e.
				list[2] = I("e");
				Assert.False(dict.ContainsKey("b"));
				Assert.True(list.Remove(dict["c"]));
				// Removing c by record and d by index leaves a and e in both the dictionary and
				// the list.
				list.RemoveAt(0);
				Assert.Equal(new[] { "a", "e" }, dict.Keys.OrderBy(k => k));
				Assert.Equal(new[] { "a", "e" }, list.Select(i => i.Id));
				Application.DoEvents();
				Assert.Equal(2, grid.Rows.Count);
				Assert.Contains(ListChangedType.ItemDeleted, changes);
			}
		}

		[Fact]
		public void AddNewWithATakenKeyTakesTheOldItemsPlace()
		{
			var dict = new Dictionary<string, Item> { { "a", I("a", 1) }, { "b", I("b", 2) } };
			var list = new BindingDictionary<string, Item>(dict, "Id");
			list.onNew += (s, e) => e.newObject = I("a", 5);
			// onNew gives a record keyed "a", which replaces the old a in the first position
			// instead of being appended.
			var a5 = list.AddNew();
			Assert.Same(a5, dict["a"]);
			Assert.Equal(new[] { 5, 2 }, list.Select(i => i.value));
			Assert.True(list.Remove((Item)a5));
			Assert.Equal(new[] { "b" }, dict.Keys);
		}

		[Fact]
		public void WhereFiltersAndResetReloads()
		{
			var list = new BindingDictionary<string, Item>(new Dictionary<string, Item> { { "a", I("a", 1) }, { "b", I("b", 2) } }, "Id");
			list.OnWhere += (s, e) => e.accept = e.item.value > 1;
			// The filter runs on Refresh; only b has a value above 1.
			list.Refresh();
			Assert.Equal(new[] { "b" }, list.Select(i => i.Id));

			var resets = 0;
			list.ListChanged += (s, e) => resets += e.ListChangedType == ListChangedType.Reset ? 1 : 0;
			// Reset takes the new dictionary, applies the filter again (d, with 0, is left out)
			// and raises one Reset.
			list.Reset(new Dictionary<string, Item> { { "c", I("c", 5) }, { "d", I("d", 0) } });
			Assert.Equal(new[] { "c" }, list.Select(i => i.Id));
			Assert.Equal(1, resets);
			// With no dictionary given, the list is left empty.
			list.Reset();
			Assert.Equal(0, list.Count);
		}

		[Fact]
		public void ClearRefusedBelowMinCountKeepsTheDictionary()
		{
			var dict = new Dictionary<string, Item> { { "a", I("a") }, { "b", I("b") } };
			var list = new BindingDictionary<string, Item>(dict, "Id") { minCount = 1 };
			// With two records and minCount 1, Clear is refused as a whole rather than clearing
			// down to one.
			list.Clear();
			Assert.Equal(2, list.Count);
			Assert.Equal(new[] { "a", "b" }, dict.Keys.OrderBy(k => k));
		}

		[Fact]
		public void ItemWithNullKeyIsRefused()
		{
			var dict = new Dictionary<string, Item>();
			var list = new BindingDictionary<string, Item>(dict, "Id");
			// A null Id is refused with an exception, and neither the dictionary nor the list
			// takes the record.
			Assert.ThrowsAny<Exception>(() => list.Add(I(null)));
			Assert.Empty(dict);
			Assert.Equal(0, list.Count);
		}
	}
}
