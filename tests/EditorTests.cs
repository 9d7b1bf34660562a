/*
 * Checks the TeltaZo editor controls: binding and value through IRWDataField, typing, Clear,
 * change events and their suspension, field definitions loaded by Fields.LoadXml, SpinEdit units,
 * decimals and ranges, an input box and a painted caption bar. Most tests put editors on a small
 * form, show it and pump messages with Application.DoEvents before asserting. LoadXml registers
 * definitions under slash paths built from the nested element names plus the name attribute, and
 * editors point to them through FieldDefinition, fieldDefinition or FieldName. Each LoadXml test
 * uses its own top-level section name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class EditorTests
	{
		static Form NewForm()
		{
			// The form is placed by hand at the screen origin and kept out of the taskbar, with
			// room for a few editors.
			return new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(400, 300) };
		}

		/// <summary>
		/// Adds the control, shows the form and pumps messages, so that handles exist and layout
		/// has run before the caller asserts, then returns the control for chaining.
		/// </summary>
		static T Show<T>(Form form, T control) where T : Control
		{
			form.Controls.Add(control);
			form.Show();
			Application.DoEvents();
			return control;
		}

		static TextBox Box(Control edit)
		{
			// The inner TextBox of an editor, used to simulate typing. Single throws if there is
			// none or more than one.
			return edit.Controls.OfType<TextBox>().Single();
		}

		// Binding and value of an editor, typing, Clear and held-back change events.
		[Fact]
		public void TextEdit_CarriesBindingAndValue()
		{
			using (Form form = NewForm()) {
				TeltaZo.TextEdit edit = Show(form, new TeltaZo.TextEdit { TableName = "Cars", FieldName = "Plate" });
				// The same editor seen through IRWDataField, for DataValue, Clear and the binding
				// names.
				IRWDataField field = edit;
				int changes = 0, raised = 0;
				edit.OnChange += (s, e) => changes++;
				edit.EditValueChanged += (s, e) => raised++;

				// While the editor is suspended, setting DataValue still updates the text but
				// raises no OnChange and leaves IsModified false.
				edit.SuspendChangedEvent();
				field.DataValue = "AB123";
				Assert.Equal("AB123", edit.Text);
				Assert.Equal(0, changes);
				Assert.False(edit.IsModified);
				edit.ResumeChangedEvent();

				// Typing into the inner box counts as a user change: it updates DataValue, raises
				// OnChange once and marks the editor modified.
				Box(edit).Text = "CD456";
				Assert.Equal("CD456", field.DataValue);
				Assert.Equal(1, changes);
				Assert.True(edit.IsModified);

				// Clear sets DBNull.Value rather than an empty string and reports the change.
				// EditValueChanged reaches only 2 over three value changes, so it too was held
				// back during the suspended set.
				field.Clear();
				Assert.Equal(DBNull.Value, field.DataValue);
				Assert.Equal("", edit.Text);
				Assert.Equal(2, changes);
				Assert.Equal(2, raised);
				Assert.Equal("Cars", field.TableName);
				Assert.Equal("Plate", field.FieldName);
			}
		}

		/// <summary>
		/// Each row holds the editor kind, the value set in code, the text expected on screen (null
		/// skips the check), the text typed (null means tick the CheckBox), the value after typing
		/// and the value after Clear. Most editors clear to DBNull.Value, the Controls TextEdit
		/// clears to an empty string and the check editor clears to false.
		/// </summary>
		public static IEnumerable<object[]> Editors()
		{
			// The typed date is written in the current culture's short date pattern, so it parses
			// back under any culture.
			string date = new DateTime(2024, 3, 2).ToString("d", CultureInfo.CurrentCulture);
			yield return new object[] { "memo", "a\r\nb", "a\r\nb", "typed", "typed", DBNull.Value };
			// A typed "7" comes back as the decimal 7m, not as an int or a string.
			yield return new object[] { "spin", 12.5m, 12.5m.ToString(CultureInfo.CurrentCulture), "7", 7m, DBNull.Value };
			yield return new object[] { "date", new DateTime(2024, 3, 1), new DateTime(2024, 3, 1).ToString("d", CultureInfo.CurrentCulture), date, new DateTime(2024, 3, 2), DBNull.Value };
			yield return new object[] { "button", "a", "a", "b", "b", DBNull.Value };
			yield return new object[] { "controls", "a", "a", "b", "b", "" };
			yield return new object[] { "check", false, null, null, true, false };
		}

		/// <summary>
		/// Maps a row's kind to a new editor; anything unmatched, here "check", gives a CheckEdit.
		/// </summary>
		static DevExpress.XtraEditors.BaseEdit Create(string kind)
		{
			switch (kind) {
				case "memo": return new TeltaZo.MemoEdit();
				case "spin": return new TeltaZo.SpinEdit();
				case "date": return new TeltaZo.DateEdit();
				case "button": return new TeltaZo.ButtonEdit();
				case "controls": return new TeltaZo.Controls.TextEdit();
				default: return new TeltaZo.CheckEdit();
			}
		}

		// Each editor shows a value set in code, takes what the user enters, clears to its own empty
		// value and holds back its change events (its own and the base EditValueChanged) while suspended;
		// IRWField.Enabled disables it and leaves it shown.
		[Theory]
		[MemberData(nameof(Editors))]
		public void Editor_ShowsTakesClearsAndSuspends(string kind, object value, string shown, string typed, object typedValue, object cleared)
		{
			using (Form form = NewForm()) {
				DevExpress.XtraEditors.BaseEdit edit = Show(form, Create(kind));
				IRWDataField field = (IRWDataField)edit;
				int changes = 0, raised = 0;
				// Editors with their own OnChange are counted through it and the others through
				// the base EditValueChanged, while raised counts the base event for all of them.
				if (edit is IFieldChangeEvent) ((IFieldChangeEvent)edit).OnChange += (s, e) => changes++;
				else edit.EditValueChanged += (s, e) => changes++;
				edit.EditValueChanged += (s, e) => raised++;

				field.DataValue = value;
				if (shown != null) Assert.Equal(shown, edit.Text);
				if (typed != null) Box(edit).Text = typed;
				else edit.Controls.OfType<CheckBox>().Single().Checked = true;
				Assert.Equal(typedValue, field.DataValue);
				// Two changes are counted: the value set in code and the user's entry.
				Assert.Equal(2, changes);

				((ICanSuspendChangeEvent)edit).SuspendChangedEvent();
				// Clear while suspended changes the value but adds no change event.
				field.Clear();
				Assert.Equal(cleared, field.DataValue);
				Assert.Equal(2, changes);
				((ICanSuspendChangeEvent)edit).ResumeChangedEvent();
				// After resuming, setting a value counts again; both counters reaching 3 shows
				// that the suspended Clear raised neither event.
				field.DataValue = typedValue;
				Assert.Equal(3, changes);
				Assert.Equal(3, raised);

				// Disabling through the field interface turns Enabled off but does not hide the
				// control.
				field.Enabled = false;
				Assert.False(edit.Enabled);
				Assert.True(edit.Visible);
			}
		}

		// Definitions loaded from nested sections reach the editors that name them.
		[Fact]
		public void LoadXml_DefinitionsConfigureEditors()
		{
			// The definitions sit three and four levels deep, so their paths are the element names
			// joined by '/' plus the name attribute, as in Fleet/Car/Engine/power.
			Fields.LoadXml("<Fields><Fleet><Car>"
				+ "<String name='plate' label='Plate' required='true' maxLength='8' tooltip='Number plate'/>"
				+ "<Engine><Numeric name='power' label='Power' min='10' max='500' decimals='1' unit='kW' required='true'/></Engine>"
				+ "</Car></Fleet></Fields>");
			using (Form form = NewForm()) {
				TeltaZo.TextEdit text = new TeltaZo.TextEdit { FieldDefinition = "Fleet/Car/plate" };
				// ButtonEdit takes the path through the lower-case fieldDefinition, while TextEdit
				// and SpinEdit use FieldDefinition; all of them resolve the same registry.
				TeltaZo.ButtonEdit button = new TeltaZo.ButtonEdit { fieldDefinition = "Fleet/Car/plate" };
				// Decimals = Defs.Null leaves the decimals to the definition, which gives 1.
				TeltaZo.SpinEdit spin = new TeltaZo.SpinEdit { FieldDefinition = "Fleet/Car/Engine/power", Decimals = Defs.Null };
				form.Controls.AddRange(new Control[] { text, button });
				Show(form, spin);

				Assert.True(text.Required);
				Assert.True(button.Required);
				// maxLength and tooltip from the definition are applied to the ButtonEdit.
				Assert.Equal(8, button.MaxLength);
				Assert.Equal("Number plate", button.ToolTip);
				Assert.True(spin.Required);
				// min and max become the SpinEdit's decimal MinValue and MaxValue.
				Assert.Equal(10m, spin.Properties.MinValue);
				Assert.Equal(500m, spin.Properties.MaxValue);
				Assert.Equal("kW", spin.unit);
				Assert.Equal(1, spin.decimalsCount);
			}
		}

		// The unit and decimals of a SpinEdit, and a label taken from the definition.
		[Fact]
		public void SpinEditUnitAndDecimals_LabelFromDefinition()
		{
			Fields.LoadXml("<Fields><Sizes><Numeric name='length' label='Length' unit='m' decimals='3'/></Sizes></Fields>");
			using (Form form = NewForm()) {
				// Unit and Decimals set in code win over the definition's m and 3, so unit reads
				// mm and decimalsCount reads 2.
				TeltaZo.SpinEdit spin = new TeltaZo.SpinEdit { FieldDefinition = "Sizes/length", Unit = "mm", Decimals = 2 };
				TeltaZo.SpinEdit plain = new TeltaZo.SpinEdit();
				TeltaZo.LabelControl label = new TeltaZo.LabelControl { fieldDefinition = "Sizes/length", Text = "designer" };
				form.Controls.AddRange(new Control[] { spin, plain });
				Show(form, label);

				spin.DataValue = 12.25m;
				Assert.Equal("mm", spin.unit);
				Assert.Equal(2, spin.decimalsCount);
				// 12.25 with two decimals shows in full in the current culture and reads back
				// unchanged.
				Assert.Equal(12.25m.ToString(CultureInfo.CurrentCulture), spin.Text);
				Assert.Equal(12.25m, spin.DataValue);
				// Clearing Unit falls back to the definition's unit, m.
				spin.Unit = null;
				Assert.Equal("m", spin.unit);
				// With neither a definition nor settings, unit is null and decimalsCount is
				// Defs.Null, which is checked through Defs.IsNull.
				Assert.Null(plain.unit);
				Assert.True(Defs.IsNull(plain.decimalsCount));
				// The label's designer text is replaced by the definition's label.
				Assert.Equal("Length", label.Text);
			}
		}

		// An open bound sets only the finite limit, a value outside the new range is brought inside
		// it without a change event, and equal limits leave the designer's range.
		[Fact]
		public void SpinEdit_DefinitionRange()
		{
			// low has only a min of 5; none has equal limits, 3 and 3.
			Fields.LoadXml("<Fields><Range><Numeric name='low' min='5'/><Numeric name='none' min='3' max='3'/></Range></Fields>");
			using (Form form = NewForm()) {
				TeltaZo.SpinEdit low = new TeltaZo.SpinEdit { FieldDefinition = "Range/low" };
				low.Properties.MaxValue = 100m;
				// The designer max of 100 and a value of 1, which lies below the definition's min,
				// are set before the form is shown.
				low.DataValue = 1m;
				TeltaZo.SpinEdit none = new TeltaZo.SpinEdit { FieldDefinition = "Range/none" };
				none.Properties.MaxValue = 50m;
				int changes = 0;
				low.OnChange += (s, e) => changes++;
				form.Controls.Add(none);
				Show(form, low);

				// The min of 5 is applied and the max of 100 kept, since the definition has no
				// max. The value 1 is raised to 5 with no OnChange.
				Assert.Equal(5m, low.Properties.MinValue);
				Assert.Equal(100m, low.Properties.MaxValue);
				Assert.Equal(5m, low.DataValue);
				Assert.Equal(0, changes);
				// Equal limits are ignored, so the designer's range of 0 to 50 stays.
				Assert.Equal(0m, none.Properties.MinValue);
				Assert.Equal(50m, none.Properties.MaxValue);
			}
		}

		// A bad number stops the load part way: fields read before it stay registered.
		[Fact]
		public void LoadXml_BadNumberKeepsEarlierFields()
		{
			// min='x' does not parse as a number, so LoadXml throws FormatException. 'Bad/first',
			// read earlier in document order, stays registered and 'Bad/second' does not.
			Assert.Throws<FormatException>(() => Fields.LoadXml("<Fields><Bad><String name='first'/><Numeric name='second' min='x'/></Bad></Fields>"));
			Assert.NotNull(Fields.GetDefinition("Bad/first"));
			Assert.Null(Fields.GetDefinition("Bad/second"));
		}

		// An offline field takes its definition's default once loaded; another keeps its value.
		[Fact]
		public void MemoEdit_OfflineFieldTakesDefault()
		{
			Fields.LoadXml("<Fields><Offline><String name='note' default='none yet'/><String name='other'/></Offline></Fields>");
			using (Form form = NewForm()) {
				// FieldName here holds a definition path, not a column name.
				TeltaZo.MemoEdit offline = new TeltaZo.MemoEdit { FieldName = "Offline/note" };
				TeltaZo.MemoEdit other = new TeltaZo.MemoEdit { FieldName = "Offline/other", DataValue = "kept" };
				form.Controls.Add(other);
				Show(form, offline);

				Assert.Equal("none yet", offline.DataValue);
				Assert.Equal("kept", other.DataValue);
			}
		}

		/// <summary>
		/// Runs the modal XtraInputBox on this thread while a 50 ms WinForms timer, ticking inside
		/// the dialog's message loop, finds the dialog by its title, records the prompt label,
		/// types into its text box and clicks OK or Cancel.
		/// </summary>
		static string RunInputBox(bool ok, out string prompt)
		{
			string shownPrompt = null;
			Stopwatch watch = Stopwatch.StartNew();
			using (Timer timer = new Timer { Interval = 50 }) {
				timer.Tick += (s, e) => {
					// The Visible check skips a form with this title that is not yet shown or is
					// already hidden.
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Title" && f.Visible);
					if (dialog == null) {
						// Gives up after 10 s by closing whatever modal form is open.
						if (watch.Elapsed.TotalSeconds > 10) Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)?.Close();
						return;
					}
					// The timer is stopped first, so a later tick does not act on the closing
					// dialog again.
					timer.Stop();
					shownPrompt = dialog.Controls.OfType<DevExpress.XtraEditors.LabelControl>().Single().Text;
					Box(dialog.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single()).Text = "typed";
					((Button)(ok ? dialog.AcceptButton : dialog.CancelButton)).PerformClick();
				};
				timer.Start();
				// Blocks until the dialog closes, with the timer's ticks running inside the modal
				// loop.
				string result = XtraInputBox.Show("Enter a value", "Title", "default");
				prompt = shownPrompt;
				return result;
			}
		}

		// The input box returns the typed text on OK and the default on Cancel.
		[Fact]
		public void XtraInputBox_ReturnsTypedTextOrDefault()
		{
			string prompt;
			Assert.Equal("typed", RunInputBox(true, out prompt));
			Assert.Equal("Enter a value", prompt);
			// Cancel returns the default even though "typed" was entered.
			Assert.Equal("default", RunInputBox(false, out prompt));
		}

		// BarCaption paints its background and its caption where its alignment puts it.
		[Fact]
		public void BarCaption_PaintsCaption()
		{
			using (Form form = NewForm()) {
				BarCaption bar = new BarCaption { Size = new Size(300, 30) };
				// Far alignment should put the caption at the right end of the 300-wide bar.
				bar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				Show(form, bar);
				bar.Text = "Caption";
				using (Bitmap bitmap = new Bitmap(300, 30)) {
					bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 30));
					Color back = SystemColors.ControlLight;
					// inside the element's frame
					Func<int, int, bool> dark = (x0, x1) => Enumerable.Range(x0, x1 - x0).Any(x => Enumerable.Range(2, 26).Any(y => bitmap.GetPixel(x, y).GetBrightness() < 0.4f));
					// The pixel at mid-width on row 2 shows the ControlLight background.
					Assert.Equal(back.ToArgb(), bitmap.GetPixel(150, 2).ToArgb());
					// Dark caption pixels appear in columns 200 to 297 and none in columns 2 to
					// 149, which confirms the far alignment.
					Assert.True(dark(200, 298));
					Assert.False(dark(2, 150));
				}
			}
		}
	}
}
