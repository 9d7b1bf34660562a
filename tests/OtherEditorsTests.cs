/*
 * Exercises several of the library's editor controls the way a user would, mostly on a shown form.
 * Shared helpers show controls on a form, pick a list entry through the editor's inner ComboBox,
 * render a control to a bitmap and count the pixels matching a predicate, so the painting tests
 * judge output by pixel counts rather than by internal state. The static people list, which has
 * one entry with a null name, feeds the list-based combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraTab;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class OtherEditorsTests
	{
		/// <summary>
		/// Medium carries a Description attribute, and the enum test expects that text, not the
		/// member name, as its shown item; the values start at 1, not 0.
		/// </summary>
		public enum Size3 { Small = 1, [Description("Middle size")] Medium = 2, Large = 3 }

		public class Person
		{
			public int Id { get; set; }
			public string Name { get; set; }
		}

		/// <summary>
		/// Shared by several tests and not changed by them; the third entry's null Name shows what
		/// a list combo displays for a null display value.
		/// </summary>
		static readonly List<Person> people = new List<Person> {
			new Person { Id = 7, Name = "Ann" }, new Person { Id = 8, Name = "Bob" }, new Person { Id = 9, Name = null } };

		/// <summary>
		/// Pumping messages once after Show lets handles, layout and painting happen before any
		/// assertion runs; the caller owns and disposes the returned form.
		/// </summary>
		static Form Show(params Control[] controls)
		{
			Form form = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(400, 300) };
			form.Controls.AddRange(controls);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>What a user does when choosing the list's item at index.</summary>
		static void Choose(Control editor, int index)
		{
			// Single throws unless the editor holds exactly one ComboBox among its direct child
			// controls.
			editor.Controls.OfType<ComboBox>().Single().SelectedIndex = index;
		}

		static Bitmap Draw(Control control)
		{
			// The bitmap takes the control's current size, so width and height must be non-zero;
			// the caller disposes it.
			Bitmap bitmap = new Bitmap(control.Width, control.Height);
			control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
			return bitmap;
		}

		static int CountPixels(Bitmap bitmap, Rectangle area, Func<Color, bool> match)
		{
			int n = 0;
			// Right and Bottom are exclusive, and the area must lie inside the bitmap or GetPixel
			// throws.
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (match(bitmap.GetPixel(x, y))) n++;
			return n;
		}

		[Fact]
		public void ImageComboFromEnumChoosesAndReturnsTheEnum()
		{
			ImageCombo combo = new ImageCombo();
			using (Form form = Show(combo)) {
				// Populating twice still gives exactly three items, so a second call replaces the
				// items rather than appending to them.
				combo.Populate<Size3>();
				combo.Populate<Size3>();
				Assert.Equal(new[] { "Small", "Middle size", "Large" }, combo.Properties.Items.Select(i => i.Description));

				combo.DataValue = Size3.Medium;
				Assert.Equal("Middle size", combo.Text);
				Assert.Equal(Size3.Medium, combo.DataValue);

				// Index 2 is Large, and DataValue returns the enum member itself, not the index or
				// the text.
				Choose(combo, 2);
				Assert.Equal(Size3.Large, combo.DataValue);
			}
		}

		[Fact]
		public void ImageComboFromListAndAddedItem()
		{
			ImageCombo combo = new ImageCombo();
			using (Form form = Show(combo)) {
				// The member names differ in case from the Person properties, yet Id and Name are
				// still found: Bob's Id 8 comes back as DataValue below.
				combo.Populate(people, "id", "NAME");
				combo.Add("Other", (object)0);
				// The third person's null Name shows as DataDefault.String, and the added item
				// follows the populated ones.
				Assert.Equal(new[] { "Ann", "Bob", DataDefault.String, "Other" }, combo.Properties.Items.Select(i => i.Description));

				int changes = 0;
				combo.OnChange += (s, e) => changes++;
				Choose(combo, 1);
				Assert.Equal(8, combo.DataValue);
				Assert.Equal(1, changes);

				combo.DataValue = 0;
				Assert.Equal("Other", combo.Text);
				// The count goes from 1 to 2 across setting DataValue to 0, the suspended choice
				// and the resume together, so only one OnChange is seen among them.
				combo.SuspendChangedEvent();
				Choose(combo, 0);
				combo.ResumeChangedEvent();
				Assert.Equal(7, combo.DataValue);
				Assert.Equal(2, changes);

				// Seven items are expected: the four already present plus three people, so this
				// call keeps the old items.
				combo.Populate(people, "Id", "Name", false);
				Assert.Equal(7, combo.Properties.Items.Count);
				// A null list leaves no items at all, not even the one added by hand.
				combo.Populate<Person>(null, "Id", "Name");
				Assert.Empty(combo.Properties.Items);
			}
		}

		[Fact]
		public void ImageComboRejectsAMissingMember()
		{
			ImageCombo combo = new ImageCombo();
			combo.Add("Kept", "k");
			// An unknown member throws a plain Exception that names it, and the item added earlier
			// survives.
			Exception e = Assert.Throws<Exception>(() => combo.Populate(people, "Id", "Surname", false));
			Assert.Contains("Surname", e.Message);
			Assert.Single(combo.Properties.Items);
			combo.Dispose();
		}

		[Fact]
		public void ImageComboKeepsTheEnumTypeUntilAnotherValue()
		{
			ImageCombo combo = new ImageCombo();
			combo.Populate<Size3>();
			combo.DataValue = Size3.Small;
			combo.DataValue = null;
			// With the enum type kept after the null assignment, the string "3" comes back as
			// Size3.Large, the member whose value is 3.
			combo.EditValue = "3";
			Assert.Equal(Size3.Large, combo.DataValue);
			// A string written through DataValue replaces the kept type, so the same string reads
			// back.
			combo.DataValue = "3";
			Assert.Equal("3", combo.DataValue);
			// After Clear the value reads as DBNull.Value, not null.
			combo.Clear();
			Assert.Equal(DBNull.Value, combo.DataValue);
			combo.Dispose();
		}

		[Fact]
		public void LookupComboShowsNamesAndReturnsTheId()
		{
			LookupCombo lookup = new LookupCombo();
			using (Form form = Show(lookup)) {
				lookup.Properties.DataSource = people;
				lookup.Properties.DisplayMember = "Name";
				lookup.Properties.ValueMember = "Id";

				// Index 1 is Bob: the text uses DisplayMember and DataValue uses ValueMember.
				Choose(lookup, 1);
				Assert.Equal("Bob", lookup.Text);
				Assert.Equal(8, lookup.DataValue);

				lookup.DataValue = 7;
				Assert.Equal("Ann", lookup.Text);
				lookup.Clear();
				Assert.Equal("", lookup.Text);
				Assert.Equal(DBNull.Value, lookup.DataValue);
			}
		}

		/// <summary>
		/// Value also sets the vertical position: value n sits at 30 * n pixels, so Value must be
		/// an integer string.
		/// </summary>
		static TeltaZo.RadioButton Radio(string group, string value)
		{
			return new TeltaZo.RadioButton { RadioGroup = group, Value = value, Top = 30 * int.Parse(value) };
		}

		[Fact]
		public void RadioButtonsOfAGroupShareOneValue()
		{
			// other has no group, so the grouped buttons must not touch it; two and three sit
			// inside a panel, so the group spans controls with different parents.
			TeltaZo.RadioButton one = Radio("g", "1"), two = Radio("g", "2"), three = Radio("g", "3"), other = Radio(null, "4");
			Panel panel = new Panel { Dock = DockStyle.Fill };
			panel.Controls.AddRange(new Control[] { two, three });
			using (Form form = Show(one, panel, other)) {
				other.Checked = true;
				int changes = 0;
				one.OnChange += (s, e) => changes++;

				// Across checking one and then two, one's handler sees a single OnChange.
				one.Checked = true;
				two.Checked = true;
				Assert.False(one.Checked);
				Assert.True(two.Checked);
				Assert.Equal("2", three.DataValue);
				Assert.Equal("4", other.DataValue);
				Assert.Equal(1, changes);

				// Unchecking the checked button leaves it checked.
				two.Checked = false;
				Assert.True(two.Checked);

				// Writing the same value to every button checks only the button whose Value
				// matches, and no change reaches one's handler.
				foreach (TeltaZo.RadioButton radio in new[] { one, two, three })
					radio.DataValue = 3;
				Assert.Equal(new[] { false, false, true }, new[] { one.Checked, two.Checked, three.Checked });
				Assert.Equal("3", one.DataValue);
				Assert.Equal(1, changes);
				Assert.True(other.Checked);

				// Writing another value to the checked button alone unchecks it; so does Clear.
				three.DataValue = 1;
				Assert.False(three.Checked);
				// With no button checked, the group's shared value reads as null.
				Assert.Null(one.DataValue);
				one.Checked = true;
				one.Clear();
				Assert.False(one.Checked);
				Assert.Null(three.DataValue);
				Assert.True(other.Checked);
			}
		}

		[Fact]
		public void RadioButtonWithoutFormOrValue()
		{
			TeltaZo.RadioButton alone = new TeltaZo.RadioButton { RadioGroup = "g" };
			alone.DataValue = "x";
			Assert.False(alone.Checked);
			Assert.Null(alone.DataValue);
			alone.Dispose();
		}

		[Fact]
		public void ColorEditShowsItsColour()
		{
			TeltaZo.ColorEdit edit = new TeltaZo.ColorEdit { Width = 150 };
			using (Form form = Show(edit)) {
				edit.DataValue = Color.Red;
				Assert.Equal(Color.Red, edit.DataValue);
				// A null write is ignored and the previous colour stays.
				edit.DataValue = null;
				Assert.Equal(Color.Red, edit.DataValue);
				// The pixel at x = 2, half way down, is expected to show the value's colour.
				using (Bitmap bitmap = Draw(edit))
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(2, edit.Height / 2).ToArgb());

				// After bkColor is set, that same pixel shows the new colour instead.
				edit.bkColor = Color.Blue;
				using (Bitmap bitmap = Draw(edit))
					Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(2, edit.Height / 2).ToArgb());
				edit.Clear();
				Assert.Equal(Color.Empty, edit.DataValue);

				((IRWField)edit).Enabled = false;
				// Disabling through the IRWField interface leaves the control visible.
				Assert.False(edit.Enabled);
				Assert.True(edit.Visible);
			}
		}

		[Fact]
		public void NotebookIsFlatUnlessBordersAndStartsOnTheFirstPage()
		{
			// Both notebooks get two pages with B selected before they are shown; after showing,
			// both are back on page 0, and only flat takes the flat look, which also reaches the
			// layout control on its first page.
			NotebookControl flat = new NotebookControl { Dock = DockStyle.Left }, framed = new NotebookControl { ShowBorders = true, Dock = DockStyle.Right };
			foreach (NotebookControl notebook in new[] { flat, framed }) {
				notebook.Controls.Add(new XtraTabPage { Text = "A" });
				notebook.Controls.Add(new XtraTabPage { Text = "B" });
				notebook.SelectedTabPageIndex = 1;
			}
			flat.TabPages.First().Controls.Add(new DevExpress.XtraLayout.LayoutControl());
			using (Form form = Show(flat, framed)) {
				Assert.Equal(0, flat.SelectedTabPageIndex);
				Assert.Equal(0, framed.SelectedTabPageIndex);
				Assert.Equal(LookAndFeelStyle.Flat, flat.LookAndFeel.Style);
				Assert.False(flat.LookAndFeel.UseDefaultLookAndFeel);
				Assert.Equal(DevExpress.Utils.DefaultBoolean.False, flat.ShowHeaderFocus);
				Assert.Equal(LookAndFeelStyle.Flat, flat.TabPages.First().Controls.OfType<DevExpress.XtraLayout.LayoutControl>().Single().LookAndFeel.Style);
				Assert.NotEqual(LookAndFeelStyle.Flat, framed.LookAndFeel.Style);
				Assert.True(framed.LookAndFeel.UseDefaultLookAndFeel);
			}
		}

		[Fact]
		public void RibbonGroupPutsChildrenAboveItsCaption()
		{
			RibbonGroup group = new RibbonGroup { Width = 200 };
			Button child = new Button { Dock = DockStyle.Fill };
			group.Controls.Add(child);
			using (Form form = Show(group)) {
				Assert.Equal(new Padding(10), group.Padding);
				// The fill-docked child ends 30 pixels above the client bottom, leaving a band
				// below it for the caption.
				Assert.Equal(group.ClientSize.Height - 30, child.Bottom);
				// The probe band runs from 24 to 12 pixels above the bottom edge; blank is its
				// dark-pixel count before any text, and the caption must add more than 10 dark
				// pixels to it.
				Rectangle caption = new Rectangle(20, group.Height - 24, 150, 12);
				Func<Color, bool> dark = c => c.GetBrightness() < 0.4f;
				int blank;
				using (Bitmap bitmap = Draw(group))
					blank = CountPixels(bitmap, caption, dark);
				group.Text = "Caption";
				Assert.Equal("Caption", group.Text);
				using (Bitmap bitmap = Draw(group))
					Assert.True(CountPixels(bitmap, caption, dark) > blank + 10);
			}
		}

		[Fact]
		public void MultiTrackBarPaintsItsTrack()
		{
			MultiTrackBar bar = new MultiTrackBar { Size = new Size(100, 40), Max = 50 };
			bar.Min = -5;
			// Min is kept within 0..Max: -5 gives 0 and 80 gives 50; a Max of 10 below the current
			// Min of 50 leaves Max at 50.
			Assert.Equal(0, bar.Min);
			bar.Min = 80;
			Assert.Equal(50, bar.Min);
			bar.Max = 10;
			Assert.Equal(50, bar.Max);
			using (Form form = Show(bar))
			using (Bitmap bitmap = Draw(bar)) {
				SkinElement track = EditorsSkins.GetSkin(UserLookAndFeel.Default)[EditorsSkins.SkinTrackBarTrack];
				// Pixel (50, 5) should carry the skin's track back colour, and more than 50 black
				// pixels must appear over the whole bar.
				Assert.Equal(track.Color.BackColor.ToArgb(), bitmap.GetPixel(50, 5).ToArgb());
				Assert.True(CountPixels(bitmap, new Rectangle(0, 0, 100, 40), c => c.ToArgb() == Color.Black.ToArgb()) > 50);
			}
		}
	}
}
