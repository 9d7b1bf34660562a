using System.Windows.Forms;
using TeltaZo;
using TeltaZo.Localizzazioni;
using Xunit;

namespace BaseLibNet2020.Tests
{
	// Not the library's proxy BaseLibNet2020.Form, which would hide it here.
	using Form = System.Windows.Forms.Form;

	public class GlobalTests
	{
		class KeyedGlobal : DaltaraGlobal
		{
			public override string GoogleApiKey => "key";
		}

		public class City
		{
			public string Name { get; set; }
		}

		public class Person
		{
			public string Name { get; set; }
			public City Home;
			public string Note;
		}

		[Fact]
		public void InitSetsCurrentOnceAndKeepsAnEarlierSubclassInstance()
		{
			DaltaraGlobal.Current = null;
			DaltaraGlobal.Init();
			DaltaraGlobal first = DaltaraGlobal.Current;
			DaltaraGlobal.Init();

			Assert.Equal(typeof(DaltaraGlobal), first.GetType());
			Assert.Same(first, DaltaraGlobal.Current);
			Assert.Same(DaltaraGlobal.strings, Loc.Strings);

			var keyed = new KeyedGlobal();
			DaltaraGlobal.Init();
			Assert.Same(keyed, DaltaraGlobal.Current);
			Assert.Equal("key", DaltaraGlobal.Current.GoogleApiKey);
		}

		[Fact]
		public void StringsHoldTheTextGroups()
		{
			var strings = DaltaraGlobal.strings;

			Assert.NotEmpty(strings.General.Yes);
			Assert.NotEmpty(strings.FormUti.FileAll);
			Assert.NotEmpty(strings.Math.ErrorDeriveAnEquation);
			Assert.NotEqual(strings.General.Yes, strings.General.Cancel);
		}

		static TeltaZo.TextEdit Editor(Control parent, string table, string field)
		{
			var editor = new TeltaZo.TextEdit { TableName = table, FieldName = field };
			parent.Controls.Add(editor);
			return editor;
		}

		[Fact]
		public void LinkBindsEveryEditorUnderTheNameToItsMember()
		{
			var person = new Person { Name = "Ann", Home = new City { Name = "Turin" } };
			using (var form = new Form())
			{
				var panel = new Panel();
				form.Controls.Add(panel);
				TeltaZo.TextEdit name = Editor(form, "person", "Name");
				TeltaZo.TextEdit city = Editor(panel, null, "person.Home.Name");
				TeltaZo.TextEdit other = Editor(form, "other", "Name");
				form.Show();

				DataLink.Link("person", person, form);

				Assert.Equal("Ann", name.EditValue);
				Assert.Equal("Turin", city.EditValue);
				Assert.Empty(other.DataBindings);

				((TextBox)name.Controls[0]).Text = "Bea";
				city.EditValue = "Milan";
				form.ValidateChildren();
				Assert.Equal("Bea", person.Name);
				Assert.Equal("Milan", person.Home.Name);
			}
		}

		[Fact]
		public void LinkLeavesAnEditorUnboundWhenItsPathDoesNotEndOnAProperty()
		{
			var person = new Person { Name = "Ann" };
			using (var form = new Form())
			{
				TeltaZo.TextEdit missing = Editor(form, "person.Nobody", "Name");
				TeltaZo.TextEdit nullStep = Editor(form, "person.Home", "Name");
				TeltaZo.TextEdit field = Editor(form, "person", "Note");
				form.Show();

				DataLink.Link("person", person, form);

				Assert.Empty(missing.DataBindings);
				Assert.Empty(nullStep.DataBindings);
				Assert.Empty(field.DataBindings);
			}
		}
	}
}
