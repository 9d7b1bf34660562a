using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	// Not the library's proxy BaseLibNet2020.Form, which would hide it here.
	using Form = System.Windows.Forms.Form;

	public class AutoFieldsControlTests
	{
		public class Pipe
		{
			[AutoFieldsControl.StringDefinition(label = "Name")]
			public string Name { get; set; } = "P1";

			[AutoFieldsControl.NumberDefinition(label = "Length", decimals = 2)]
			public double Length { get; set; } = 2.5;

			[AutoFieldsControl.CheckDefinition(label = "Buried")]
			public bool Buried { get; set; } = true;
		}

		[Fact]
		public void ResetBuildsOneEditorPerFieldAndSavesAnEditBack()
		{
			using (var form = new Form { Width = 600, Height = 400 })
			{
				var pipe = new Pipe();
				var auto = new AutoFieldsControl { Dock = DockStyle.Fill };
				auto.OnInit += (s, e) =>
				{
					e.obj = pipe;
					e.vFields = new[] { "Name", "Length", "Buried" }.ToDictionary(n => n, n => (AutoFieldsControl.DataDefinitionAttribute)null);
				};
				form.Controls.Add(auto);
				form.Show();
				auto.Reset();

				var edits = auto.Controls.OfType<DevExpress.XtraEditors.BaseEdit>().ToList();
				Assert.Equal("P1", edits.OfType<TeltaZo.TextEdit>().Single().EditValue);
				Assert.Equal(2.5, System.Convert.ToDouble(edits.OfType<TeltaZo.SpinEdit>().Single().EditValue));
				Assert.True(edits.OfType<TeltaZo.CheckEdit>().Single().Checked);
				Assert.Contains(auto.Controls.OfType<LabelControl>(), l => l.Text == "Length");

				edits.OfType<TeltaZo.TextEdit>().Single().EditValue = "P2";
				auto.SaveData();
				Assert.Equal("P2", pipe.Name);
			}
		}
	}
}
