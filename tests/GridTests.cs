/*
 * Checks that the GridView Config pair saves a layout of column order, widths and visibility to a
 * string and restores it, and that a null or unreadable layout leaves the view as it is.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TeltaZo;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class GridTests
	{
		static GridView ViewWithColumns(Form form, params string[] names)
		{
			var grid = new GridControl { Dock = DockStyle.Fill };
			form.Controls.Add(grid);
			var view = (GridView)grid.MainView;
			foreach (var name in names)
				view.Columns.Add(new GridColumn { FieldName = name, Visible = true });
			return view;
		}

		/// <summary>
		/// Only visible columns count, ordered by position, so a hidden column drops out of the
		/// result.
		/// </summary>
		static string[] Order(GridView view) =>
			view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray();

		[Fact]
		public void ConfigSavesAndRestoresColumnOrderWidthsAndVisibility()
		{
			using (var form = new Form())
			{
				var view = ViewWithColumns(form, "A", "B", "C");
				form.Show();
				// Moving C to the front gives C, A, B, and hiding B leaves C, A; the saved text
				// holds that state.
				view.Columns[2].VisibleIndex = 0;
				view.Columns[0].Width = 140;
				view.Columns[1].Visible = false;
				string layout = view.Config();

				view.Columns[1].VisibleIndex = 0;
				view.Columns[0].Width = 50;
				view.Columns[2].Visible = false;
				view.Config(layout);

				Assert.Equal(new[] { "C", "A" }, Order(view));
				Assert.False(view.Columns[1].Visible);
				Assert.Equal(140, view.Columns[0].Width);
			}
		}

		[Theory]
		[InlineData(null)]
		[InlineData("<not a layout")]
		public void ConfigWithBlankOrBrokenLayoutKeepsTheCurrentOne(string layout)
		{
			using (var form = new Form())
			{
				var view = ViewWithColumns(form, "A", "B");
				view.Columns[1].VisibleIndex = 0;
				view.Config(layout);
				Assert.Equal(new[] { "B", "A" }, Order(view));
			}
		}
	}
}
