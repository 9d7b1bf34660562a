/*
 * Checks the TeltaZo helpers in DevExpressUti, which turn a DevExpress criteria tree into
 * SQL-style WHERE text, save and restore DockManager and PropertyGridControl layouts as strings or
 * XML files, clear editor error texts across a form, and map booleans and string alignments to
 * DevExpress enums. The filter tests feed hand-built operator trees to FilterToWhere and compare
 * exact text. The layout tests show the form, save a layout, change the controls and then restore
 * it. No state is shared between tests except the thread culture, which one test swaps and puts
 * back in a finally block.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class DevExpressUtiTests
	{
		/// <summary>
		/// P names a column and V wraps a literal, which keeps the nested filter trees short enough
		/// to read.
		/// </summary>
		static OperandProperty P(string name) => new OperandProperty(name);
		static OperandValue V(object value) => new OperandValue(value);
		/// <summary>
		/// Expected text for a date at midnight, quoted the way the converter writes dates, as in
		/// 'yyyyMMdd 00:00:00'.
		/// </summary>
		static string Day(DateTime d) => "'" + d.ToString("yyyyMMdd") + " 00:00:00'";

		/// <summary>
		/// A criteria node type that the converter has no case for, used to show that unknown node
		/// types are refused.
		/// </summary>
		class OtherCriteria : CriteriaOperator { }

		[Fact]
		public void FilterToWhereWritesTheFilterTreeAsWhereText()
		{
			// A single tree with nested And/Or groups, a Not, an IsNull and comparisons on an int,
			// a string, a bool and a DateTime, so one assertion covers how they combine.
			var filter = new GroupOperator(GroupOperatorType.And,
				new BinaryOperator(P("Qty"), V(5), BinaryOperatorType.GreaterOrEqual),
				new GroupOperator(GroupOperatorType.Or,
					new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator(P("Name"), V("O'Brien"), BinaryOperatorType.Equal)),
					new BinaryOperator(P("Done"), V(true), BinaryOperatorType.NotEqual)),
				new UnaryOperator(UnaryOperatorType.IsNull, P("Note")),
				new BinaryOperator(P("At"), V(new DateTime(2021, 3, 5, 14, 7, 0)), BinaryOperatorType.Less));

			// Each node here is wrapped in square brackets and each column is written as ([Name]).
			// A single quote inside a string is doubled ('O''Brien'), true is written as 1, and a
			// DateTime keeps its time as 'yyyyMMdd HH:mm:ss'.
			Assert.Equal("[[([Qty]) >= 5] AND [[ NOT [([Name]) = 'O''Brien']] OR [([Done]) <> 1]] AND [([Note]) IS NULL] AND [([At]) < '20210305 14:07:00']]",
				DevExpressUti.FilterToWhere(filter));
			// A null filter yields null, not an empty WHERE text.
			Assert.Null(DevExpressUti.FilterToWhere(null));
		}

		[Fact]
		public void FilterToWhereWritesNumbersAndDatesAlikeInEveryCulture()
		{
			// The culture is saved so that the finally block can restore it; without that step,
			// later tests on this thread would run under fi-FI.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Finnish writes 1,5 and 14.07.00.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
			try
			{
				var filter = new GroupOperator(GroupOperatorType.And,
					new BinaryOperator(P("Length"), V(1.5), BinaryOperatorType.Greater),
					new BinaryOperator(P("Price"), V(2.25m), BinaryOperatorType.Less),
					new BinaryOperator(P("At"), V(new DateTime(2021, 3, 5, 14, 7, 0)), BinaryOperatorType.Less));
				// Under fi-FI the double and the decimal still use '.' as the decimal point, and
				// the date keeps the fixed yyyyMMdd pattern.
				Assert.Equal("[[([Length]) > 1.5] AND [([Price]) < 2.25] AND [([At]) < '20210305 14:07:00']]", DevExpressUti.FilterToWhere(filter));
			}
			finally { Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Fact]
		public void FilterToWhereWritesTheDateRangeFunctionsAsDates()
		{
			// The expected dates are derived from today here, so the test holds on whatever day it
			// runs.
			DateTime today = DateTime.Today;
			// Fn converts a bare date-range function with no operands. The expected values show
			// that these functions become a quoted literal date rather than a SQL function call.
			string Fn(FunctionOperatorType type) => DevExpressUti.FilterToWhere(new FunctionOperator(type));

			Assert.Equal(Day(today.AddDays(2)), Fn(FunctionOperatorType.LocalDateTimeDayAfterTomorrow));
			// NextYear is 1 January of the following year, and NextMonth is day 1 of the month
			// after the current one, both at midnight.
			Assert.Equal(Day(new DateTime(today.Year + 1, 1, 1)), Fn(FunctionOperatorType.LocalDateTimeNextYear));
			Assert.Equal(Day(new DateTime(today.Year, today.Month, 1).AddMonths(1)), Fn(FunctionOperatorType.LocalDateTimeNextMonth));
			// The week is taken to start on Monday: the loop steps back from today to the nearest
			// Monday, staying put if today is one and stepping back two days on a Wednesday.
			// NextWeek is that Monday plus seven days.
			DateTime monday = today;
			while (monday.DayOfWeek != DayOfWeek.Monday) monday = monday.AddDays(-1);
			Assert.Equal(Day(monday), Fn(FunctionOperatorType.LocalDateTimeThisWeek));
			Assert.Equal(Day(monday.AddDays(7)), Fn(FunctionOperatorType.LocalDateTimeNextWeek));
			// The function form of IsNull is written as ([Due]) IS NULL, with no outer brackets
			// when it stands alone.
			Assert.Equal("([Due]) IS NULL", DevExpressUti.FilterToWhere(new FunctionOperator(FunctionOperatorType.IsNull, P("Due"))));
		}

		[Fact]
		public void FilterToWhereRefusesWhatItCannotWrite()
		{
			// like, contains, between and in have no SQL form here: the whole conversion fails
			Assert.Throws<Exception>(() => DevExpressUti.FilterToWhere(new BinaryOperator(P("Name"), V("A%"), BinaryOperatorType.Like)));
			// Assert.Throws<Exception> passes only for an exception of exactly that type, so these
			// checks also pin the converter to throwing System.Exception itself.
			Assert.Throws<Exception>(() => DevExpressUti.FilterToWhere(new FunctionOperator(FunctionOperatorType.Contains, P("Name"), V("A"))));
			// A node type outside the known ones is refused as well.
			Assert.Throws<Exception>(() => DevExpressUti.FilterToWhere(new OtherCriteria()));
			// A float literal throws, while the double and decimal in the culture test convert, so
			// literal types are accepted type by type.
			Assert.Throws<Exception>(() => DevExpressUti.FilterToWhere(V(1.5f)));
		}

		/// <summary>
		/// Builds a form with a 120-wide left panel titled Tools and an 80-high bottom panel, adds
		/// both to the form, and only then creates the DockManager over it.
		/// </summary>
		static DockManager Docked(Form form, out DockPanel left, out DockPanel bottom)
		{
			left = new DockPanel { Dock = DockStyle.Left, Text = "Tools", Width = 120 };
			bottom = new DockPanel { Dock = DockStyle.Bottom, Height = 80 };
			form.Controls.Add(left);
			form.Controls.Add(bottom);
			return new DockManager(form);
		}

		[Fact]
		public void ConfigSavesAndRestoresTheDockingLayoutButNotThePanelTexts()
		{
			using (var form = new Form())
			{
				var manager = Docked(form, out var left, out var bottom);
				form.Show();
				// Config() with no argument returns the layout as a string, and Config(layout)
				// applies one.
				string layout = manager.Config();

				// Changing the size, caption, dock side and visibility lets the restore be checked
				// for each of them.
				left.Width = 300;
				left.Text = "Renamed";
				bottom.Dock = DockStyle.Top;
				bottom.Visible = false;
				manager.Config(layout);

				Assert.Equal(120, left.Width);
				// The layout brings back width, dock side and visibility but not the caption,
				// which keeps its new text.
				Assert.Equal("Renamed", left.Text);
				Assert.Equal(DockStyle.Bottom, bottom.Dock);
				Assert.True(bottom.Visible);
				// An empty or unreadable layout string raises nothing and leaves the panels as
				// they are, still 120 wide.
				manager.Config("");
				manager.Config("broken");
				Assert.Equal(120, left.Width);
			}
		}

		// Rows are found by field name among their parent's rows; category rows have none, so
		// theirs go back in order.
		[Fact]
		public void ConfigSavesAndRestoresThePropertyGridsExpandedRows()
		{
			using (var grid = new PropertyGridControl())
			{
				var engine = new EditorRow("Engine");
				engine.ChildRows.Add(new EditorRow("Power"));
				var size = new CategoryRow("Size");
				var other = new CategoryRow("Other") { Expanded = false };
				size.ChildRows.Add(engine);
				grid.Rows.Add(size);
				grid.Rows.Add(other);
				// Engine is collapsed only after it is added under Size; the saved layout records
				// Size expanded, Other and Engine collapsed.
				engine.Expanded = false;
				string layout = grid.Config();

				// All three states are flipped, so restoring has to set each one back.
				engine.Expanded = true;
				size.Expanded = false;
				other.Expanded = true;
				grid.Config(layout);

				Assert.False(engine.Expanded);
				Assert.True(size.Expanded);
				Assert.False(other.Expanded);
			}
		}

		[Fact]
		public void RestoreLayoutFromXmlOrResetKeepsTheCurrentLayoutForAnOutdatedFile()
		{
			// A real temporary file holds the XML layout and is deleted in the finally block.
			string file = Path.GetTempFileName();
			try
			{
				using (var form = new Form())
				{
					var manager = Docked(form, out var left, out var bottom);
					form.Show();
					left.Width = 200;
					// The layout is saved at width 200 and the width then set back, so a
					// successful restore shows up as 200.
					manager.SaveLayoutToXml(file);
					left.Width = 120;

					manager.RestoreLayoutFromXmlOrReset(file);
					Assert.Equal(200, left.Width);

					left.Width = 120;
					// a layout saved by an older version of the program
					File.WriteAllText(file, File.ReadAllText(file).Replace("LayoutVersion=\"\"", "LayoutVersion=\"1\""));
					manager.RestoreLayoutFromXmlOrReset(file);
					Assert.Equal(120, left.Width);

					// A missing file also leaves the layout unchanged and raises nothing.
					manager.RestoreLayoutFromXmlOrReset(file + ".missing");
					Assert.Equal(120, left.Width);
				}
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void ClearErrorsClearsTheErrorsOfEveryEditorOnTheForm()
		{
			using (var form = new Form())
			{
				var panel = new Panel();
				// One editor is nested inside a panel and one sits directly on the form, so
				// ClearErrors must reach controls below the form's direct children.
				var inner = new TeltaZo.TextEdit { ErrorText = "required" };
				var outer = new TeltaZo.TextEdit { ErrorText = "too long" };
				panel.Controls.Add(inner);
				form.Controls.Add(panel);
				form.Controls.Add(outer);
				DevExpressUti.ClearErrors(form);
				// The error text is cleared to an empty string, not to null.
				Assert.Equal("", inner.ErrorText);
				Assert.Equal("", outer.ErrorText);
			}
		}

		[Fact]
		public void ConvertersMapVisibilityAndAlignment()
		{
			// true maps to Always and false to Never.
			Assert.Equal(BarItemVisibility.Always, true.ToBarVisibility());
			Assert.Equal(BarItemVisibility.Never, false.ToBarVisibility());
			// StringAlignment maps name for name: Near, Center and Far.
			Assert.Equal(HorzAlignment.Near, StringAlignment.Near.ToHorzAlignment());
			Assert.Equal(HorzAlignment.Center, StringAlignment.Center.ToHorzAlignment());
			Assert.Equal(HorzAlignment.Far, StringAlignment.Far.ToHorzAlignment());
		}
	}
}
