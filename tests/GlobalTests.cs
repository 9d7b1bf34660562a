/*
 * Checks that DaltaraGlobal.Init creates the shared instance once and keeps a subclass made
 * earlier, and that DataLink.Link binds no editor whose table path fails to reach a property.
 */
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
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
			// Clearing Current first makes the next Init build a fresh instance of the base type.
			DaltaraGlobal.Current = null;
			DaltaraGlobal.Init();
			DaltaraGlobal first = DaltaraGlobal.Current;
			DaltaraGlobal.Init();

			Assert.Equal(typeof(DaltaraGlobal), first.GetType());
			Assert.Same(first, DaltaraGlobal.Current);

			// Only constructing the subclass comes before this Init, yet Current ends up being
			// that object.
			var keyed = new KeyedGlobal();
			DaltaraGlobal.Init();
			Assert.Same(keyed, DaltaraGlobal.Current);
			Assert.Equal("key", DaltaraGlobal.Current.GoogleApiKey);
		}

		static TeltaZo.TextEdit Editor(Control parent, string table, string field)
		{
			var editor = new TeltaZo.TextEdit { TableName = table, FieldName = field };
			parent.Controls.Add(editor);
			return editor;
		}

		[Fact]
		public void LinkLeavesAnEditorUnboundWhenItsPathDoesNotEndOnAProperty()
		{
			var person = new Person { Name = "Ann" };
			using (var form = new Form())
			{
				// Three ways a path can fail: a member that does not exist, a member that is null,
				// and a field instead of a property.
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
