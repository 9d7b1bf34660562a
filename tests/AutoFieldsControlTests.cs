/*
 * Tests for AutoFieldsControl, which builds a form of labelled editors from attributes on an
 * object's members. Every test but the unit one goes through Show. Show hooks the OnInit handler
 * that supplies the object, and optionally a prefix, caller definitions, class definitions and
 * accepted class names. It then adds the control to a shown form and calls Reset, after which the
 * assertions read the control's child controls. SaveData writes typed editor text back into the
 * object and raises OnChange and OnChangeField. columnsCount is static and shared by every
 * control, so the one test that changes it sets it back to 0 in a finally block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class AutoFieldsControlTests
	{
		public enum Material { Steel, Copper }

		/// <summary>
		/// Five annotated members in two named groups, General and Details, so the form gets five
		/// editors and two caption bars; Length's range 0 to 100 is what brings a typed 1000 down
		/// to 100.
		/// </summary>
		public class Pipe
		{
			[AutoFieldsControl.StringDefinition(label = "Name", groupLabel = "General")]
			public string Name { get; set; } = "P1";

			[AutoFieldsControl.NumberDefinition(label = "Length", decimals = 2, min = 0, max = 100, groupLabel = "General")]
			public double Length { get; set; } = 2.5;

			[AutoFieldsControl.CheckDefinition(label = "Buried", groupLabel = "General")]
			public bool Buried { get; set; } = true;

			[AutoFieldsControl.SelectDefinition(label = "Material", groupLabel = "Details")]
			public Material Material { get; set; } = Material.Copper;

			[AutoFieldsControl.StringDefinition(label = "Notes", isMemo = true, groupLabel = "Details")]
			public string Notes { get; set; } = "first";
		}

		/// <summary>
		/// Code has only a getter and Size has no setter, which the read-only test relies on; Owner
		/// names a tab page, and Pipe is a nested class whose members the control walks.
		/// </summary>
		public class Gauge
		{
			[AutoFieldsControl.StringDefinition(label = "Code")]
			public string Code => "G1";

			[AutoFieldsControl.NumberDefinition(label = "Size")]
			public double Size { get; } = 3;

			[AutoFieldsControl.StringDefinition(label = "Owner", tabName = "More")]
			public string Owner { get; set; } = "me";

			[AutoFieldsControl.ClassDefinition]
			public Pipe Pipe { get; set; } = new Pipe();
		}

		/// <summary>
		/// Plain, Own row and Shifted are laid out in order, so Own row's beginRow and Shifted's
		/// one-column offset are measured against Plain.
		/// </summary>
		public class Offsets
		{
			[AutoFieldsControl.StringDefinition(label = "Plain")]
			public string Plain { get; set; } = "a";

			[AutoFieldsControl.NumberDefinition(label = "Own row", beginRow = true)]
			public double OwnRow { get; set; }

			[AutoFieldsControl.StringDefinition(label = "Shifted", leftOffsetSize = 1)]
			public string Shifted { get; set; } = "b";
		}

		/// <summary>
		/// OnInit is attached before Reset, because Reset is where the handler is asked for the
		/// object; the 620 width also bounds the check that every editor ends inside the client
		/// area.
		/// </summary>
		static AutoFieldsControl Show(Form form, AutoFieldsControl.OnInitEvent onInit)
		{
			var auto = new AutoFieldsControl { Width = 620, Height = 440 };
			auto.OnInit += onInit;
			form.Controls.Add(auto);
			form.Show();
			auto.Reset();
			return auto;
		}

		/// <summary>
		/// Single throws unless exactly one label has this text, so calling it alone also asserts
		/// that the caption exists once.
		/// </summary>
		static DevExpress.XtraEditors.LabelControl Label(Control parent, string text) => parent.Controls.OfType<DevExpress.XtraEditors.LabelControl>().Single(l => l.Text == text);

		/// <summary>
		/// Writes into the editor's inner TextBox the way typing does; the SaveData that follows is
		/// what writes such text back into the object.
		/// </summary>
		static void Type(BaseEdit edit, string text) => edit.Controls.OfType<TextBox>().Single().Text = text;

		[Fact]
		public void ResetBuildsTheFormFromTheObjectsAnnotationsAndSavesEdits()
		{
			using (var form = new Form { Width = 640, Height = 480 })
			{
				var pipe = new Pipe();
				var changes = new List<string>();
				var auto = Show(form, (s, e) => e.obj = pipe);
				auto.OnChange += (s, e) => changes.Add("*");
				auto.OnChangeField += (s, e) => changes.Add(e.fieldName);
				// Show already ran Reset once; running it again with the change handlers hooked
				// shows that a reload by itself raises no event.
				auto.Reset();
				// A value loaded by Reset is no pending edit: saving now raises nothing.
				auto.SaveData();
				Assert.Empty(changes);

				var edits = auto.Controls.OfType<BaseEdit>().ToList();
				var name = edits.OfType<TeltaZo.TextEdit>().Single();
				var length = edits.OfType<TeltaZo.SpinEdit>().Single();
				var buried = edits.OfType<TeltaZo.CheckEdit>().Single();
				var material = edits.OfType<ImageComboBoxEdit>().Single();
				var notes = edits.OfType<TeltaZo.MemoEdit>().Single();
				// One editor per annotated member of Pipe: the string, number, check, select and
				// memo definitions give the five editor types picked out above.
				Assert.Equal(5, edits.Count);
				Assert.Equal("P1", name.EditValue);
				Assert.Equal(2.5, System.Convert.ToDouble(length.EditValue));
				Assert.True(buried.Checked);
				Assert.Equal(Material.Copper, material.EditValue);
				Assert.Equal("first", notes.EditValue);
				Assert.All(edits, e => Assert.False(e.Properties.ReadOnly));

				var pairs = new (string, BaseEdit)[] { ("Name", name), ("Length", length), ("Buried", buried), ("Material", material), ("Notes", notes) };
				// Each label sits on its editor's row, ends at or before the editor's left edge,
				// and the editor stays inside the control's width.
				foreach (var (text, edit) in pairs)
				{
					Rectangle label = Label(auto, text).Bounds;
					Assert.Equal(edit.Top, label.Top);
					Assert.True(label.Right <= edit.Left, text);
					Assert.True(edit.Right <= auto.ClientSize.Width, text);
				}
				// One caption bar over each named group.
				var captions = auto.Controls.OfType<PanelControl>().OrderBy(p => p.Top).ToList();
				Assert.Equal(2, captions.Count);
				// General's caption is above Name, and Details' caption comes after Buried, the
				// last General field, and before Material.
				Assert.True(captions[0].Bottom <= name.Top && buried.Bottom <= captions[1].Top && captions[1].Bottom <= material.Top);

				Type(name, "P2");
				auto.SaveData();
				Type(notes, "second");
				auto.SaveData();
				// 1000 is above Length's max of 100, so SaveData stores 100 and the editor is set
				// back to 100 as well.
				Type(length, "1000");
				auto.SaveData();
				Assert.Equal("P2", pipe.Name);
				Assert.Equal("second", pipe.Notes);
				Assert.Equal(100, pipe.Length);
				Assert.Equal(100, System.Convert.ToDouble(length.EditValue));
				// Each SaveData after one edit raises OnChange and then OnChangeField with the
				// member name, so three saves give three pairs in that order.
				Assert.Equal(new[] { "*", "Name", "*", "Notes", "*", "Length" }, changes);
			}
		}

		[Fact]
		public void ANewRowAndALeftOffsetPlaceTheFieldByColumns()
		{
			// Set before Show so the layout of this control uses four columns.
			AutoFieldsControl.columnsCount = 4;
			try
			{
				using (var form = new Form { Width = 640, Height = 480 })
				{
					var auto = Show(form, (s, e) => e.obj = new Offsets());
					// The field that begins a row does not stand beside the plain one.
					Assert.Equal(Label(auto, "Plain").Left, Label(auto, "Own row").Left);
					Assert.True(Label(auto, "Own row").Top > Label(auto, "Plain").Top);
					// The shifted field does not fit beside it: on the next row, one column in, its
					// label starts where the plain field's editor does.
					var plain = auto.Controls.OfType<BaseEdit>().Single(e => "a".Equals(e.EditValue));
					Assert.Equal(plain.Left, Label(auto, "Shifted").Left);
				}
			}
			finally { AutoFieldsControl.columnsCount = 0; }
		}

		[Fact]
		public void SavingAnEditorThatNoLongerCarriesItsFieldWritesAndRaisesNothing()
		{
			using (var form = new Form { Width = 640, Height = 480 })
			{
				var pipe = new Pipe();
				var changes = new List<string>();
				var auto = Show(form, (s, e) => e.obj = pipe);
				auto.OnChangeField += (s, e) => changes.Add(e.fieldName);
				var name = auto.Controls.OfType<TeltaZo.TextEdit>().Single();
				// Replacing the Tag detaches the editor from its member, so the typed "P2" is not
				// written and no event is raised.
				name.Tag = "the caller's own tag";
				Type(name, "P2");
				auto.SaveData();
				Assert.Equal("P1", pipe.Name);
				Assert.Empty(changes);
			}
		}

		[Fact]
		public void AnInlineUnitStacksEveryCharacterOfTheUnit()
		{
			var number = new AutoFieldsControl.NumberDefinitionAttribute { measureUnit = "mm2" };
			// Each character of "mm2" gets "|\n" in front of it: "|\n" + "m" + "|\n" + "m" + "|\n"
			// + "2".
			Assert.Equal("|\nm|\nm|\n2", number.measureUnitInline);
		}

		[Fact]
		public void MembersWithoutSetterAreReadOnlyAndUnacceptedClassesAndUnnamedGroupsAddNoCaption()
		{
			using (var form = new Form { Width = 640, Height = 480 })
			{
				// With only "Other" accepted, the nested Pipe adds no editors; the single TextEdit
				// and SpinEdit among the control's direct children are therefore Code and Size.
				var auto = Show(form, (s, e) => { e.obj = new Gauge(); e.vAcceptClasses.Add("Other"); });
				Assert.True(auto.Controls.OfType<TeltaZo.TextEdit>().Single().Properties.ReadOnly);
				Assert.True(auto.Controls.OfType<TeltaZo.SpinEdit>().Single().Properties.ReadOnly);
				// Gauge's own members carry no group label, and Pipe was not walked, so there is
				// no caption bar at all.
				Assert.Empty(auto.Controls.OfType<PanelControl>());
			}
		}

		[Fact]
		public void ResetTakesTheCallersDefinitionsByPrefixAndClassAndPutsTabsOnPages()
		{
			using (var form = new Form { Width = 640, Height = 480 })
			{
				var auto = Show(form, (s, e) =>
				{
					e.obj = new Gauge();
					e.prefix = "P";
					// Each key joins the prefix and the member path with "/"; the second key
					// reaches into the nested Pipe.
					e.vFields = new Dictionary<string, AutoFieldsControl.DataDefinitionAttribute>
					{
						{ "P/Code", new AutoFieldsControl.StringDefinitionAttribute(label: "Given code") },
						{ "P/Pipe/Name", new AutoFieldsControl.StringDefinitionAttribute(label: "Pipe name", groupLabel: "General") },
					};
					// Keyed by class name, this gives Gauge's own fields the group "Gauge", which
					// adds the third caption bar.
					e.vClasses = new Dictionary<string, AutoFieldsControl.ClassDefinitionAttribute> { { "Gauge", new AutoFieldsControl.ClassDefinitionAttribute(groupLabel: "Gauge", useAsNamePrefix: false) } };
				});
				Label(auto, "Given code");
				// The nested object's members are walked, named after it.
				string changed = null;
				auto.OnChangeField += (s, e) => changed = e.fieldName;
				// The editor on the same row as the "Pipe name" label is the nested Pipe's Name.
				Type(auto.Controls.OfType<BaseEdit>().Single(e => Label(auto, "Pipe name").Top == e.Top), "P9");
				auto.SaveData();
				// A nested member's field name joins the owning member and the member with "=>".
				Assert.Equal("Pipe=>Name", changed);
				// The class definition's group gets its caption: Gauge, General, Details.
				Assert.Equal(3, auto.Controls.OfType<PanelControl>().Count());

				var tabs = auto.Controls.OfType<DevExpress.XtraTab.XtraTabControl>().Single();
				var page = tabs.TabPages.Single();
				Assert.Equal("More", page.Text);
				var owner = page.Controls.OfType<BaseEdit>().Single();
				Assert.Equal("me", owner.EditValue);
				Assert.True(owner.Bottom <= page.Height);
				// The tab control sits below every editor placed directly on the control, and the
				// Owner editor fits inside its page.
				Assert.True(tabs.Top >= auto.Controls.OfType<BaseEdit>().Max(e => e.Bottom));
			}
		}
	}
}
