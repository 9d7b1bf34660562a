using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	// Not the library's proxy BaseLibNet2020.Form, which would hide it here.
	using Form = System.Windows.Forms.Form;

	public class UIDataInterfaceTests
	{
		static TeltaZo.TextEdit Edit(Control parent, string table, string field)
		{
			var e = new TeltaZo.TextEdit { TableName = table, FieldName = field };
			parent.Controls.Add(e);
			return e;
		}

		static void Focus(Control c)
		{
			c.Focus();
			Application.DoEvents();
		}

		static bool WaitFor(Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
			return done();
		}

		[Fact]
		public void LeavingAnEditedBoundEditorRaisesOnChange()
		{
			using (var form = new Form()) {
				var ui = new UIDataInterface { TableName = "parts", Delay = 60000, Dock = DockStyle.Fill };
				form.Controls.Add(ui);
				var name = Edit(ui, "parts", "Name");
				var qty  = Edit(ui, "parts.lines", "Qty");
				var seen = new List<UIDataInterface.OnChangeArgs>();
				ui.OnChange += (s, a) => seen.Add(a);
				form.Show();
				ui.Bind();

				Focus(name);
				name.Text = "bolt";
				Focus(qty);

				Assert.True(WaitFor(() => seen.Count > 0));
				Assert.Same(name, seen[0].control);
				Assert.Equal("parts", seen[0].tableName);
				Assert.Equal("Name", seen[0].fieldName);
			}
		}

		[Fact]
		public void OnChangeComesOnceTheDelayAfterEnteringHasPassed()
		{
			using (var form = new Form()) {
				var ui = new UIDataInterface { TableName = "parts", Delay = 200, Dock = DockStyle.Fill };
				form.Controls.Add(ui);
				var other = new Button();
				form.Controls.Add(other);
				var name = Edit(ui, "parts", "Name");
				var seen = new List<UIDataInterface.OnChangeArgs>();
				ui.OnChange += (s, a) => seen.Add(a);
				form.Show();
				ui.Bind();

				DateTime entered = DateTime.Now;
				Focus(name);

				Assert.True(WaitFor(() => seen.Count > 0));
				Assert.True((DateTime.Now - entered).TotalMilliseconds >= 200);
				Assert.Same(name, seen[0].control);
				// Fired once: the entry is cleared, so later ticks report nothing.
				for (DateTime end = DateTime.Now.AddMilliseconds(600); DateTime.Now < end; System.Threading.Thread.Sleep(20))
					Application.DoEvents();
				Assert.Single(seen);
			}
		}

		[Fact]
		public void ShowUnitsPutsTheUnitCaptionsAndScalesTheSpinEditors()
		{
			string key = "u" + Guid.NewGuid().ToString("N");
			using (var form = new Form()) {
				var ui = new UIDataInterface { Dock = DockStyle.Fill };
				form.Controls.Add(ui);
				var label = new Label { Text = "Weight [" + key + "]" };
				ui.Controls.Add(label);
				var spin = new TeltaZo.SpinEdit { Unit = key };
				spin.Properties.MinValue = 10;
				spin.Properties.MaxValue = 20;
				ui.Controls.Add(spin);

				UIDataInterface.ResetUnits(new Dictionary<string, string> { { key, "kg" } }, new Dictionary<object, double> { { key, 0.001 } });
				ui.Bind();

				Assert.Equal("Weight kg", label.Text);
				Assert.Equal("0.000", spin.Properties.Mask.EditMask);
				Assert.Equal(0.001m, spin.Properties.Increment);
				Assert.Equal(0.01m, spin.Properties.MinValue);

				// Limits scale from the values the walk found, so a new scale does not compound.
				UIDataInterface.ResetUnits(new Dictionary<string, string>(), new Dictionary<object, double> { { key, 2.5 } });
				ui.ShowUnits();
				Assert.Equal("0.0", spin.Properties.Mask.EditMask);
				Assert.Equal(25m, spin.Properties.MinValue);
				Assert.Equal(50m, spin.Properties.MaxValue);
			}
		}
	}
}
