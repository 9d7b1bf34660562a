/*
 * Checks that loading the library swaps the DevExpress localizers for its own text classes, and
 * that the bar manager's customization window uses the library's customization control. Each test
 * constructs a library type first, so the swap has already happened when it reads the active
 * localizers.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraNavBar;
using Xunit;

namespace BaseLibNet2020.Tests
{
	public class LocalizerTests
	{
		public LocalizerTests()
		{
			// Mono runs the library's module initializer when the first of its types is set up.
			new TeltaZo.BindingList<object>();
		}

		[Fact]
		public void OnceTheLibraryIsLoadedItsLocalizersGiveTheSuitesTexts()
		{
			Assert.IsType<EditorTexts>(Localizer.Active);
			Assert.IsType<GridTexts>(GridLocalizer.Active);
			Assert.IsType<NavBarTexts>(NavBarLocalizer.Active);
			Assert.IsType<BarTexts>(BarLocalizer.Active);
			// The texts are the library's hidden strings, here AddinStream's stand-in texts.
			Assert.Equal("s11916", Localizer.Active.GetLocalizedString(StringId.XtraMessageBoxOkButtonText));
			Assert.Equal("s16100", GridLocalizer.Active.GetLocalizedString(GridStringId.GridGroupPanelText));
			Assert.Equal("s17502", NavBarLocalizer.Active.GetLocalizedString(NavBarStringId.NavPaneChevronHint));
			Assert.Equal("s8913", BarLocalizer.Active.GetLocalizedString((BarString)12));
		}

		[Fact]
		public void IdsTheLibraryDoesNotListKeepTheSuitesTextOrShowNone()
		{
			// An id the library's class does not cover gives the same text as a fresh base
			// localizer, while StringId.None and bar id 6 give an empty string.
			Assert.Equal(new Localizer().GetLocalizedString((StringId)104), Localizer.Active.GetLocalizedString((StringId)104));
			Assert.Equal(string.Empty, Localizer.Active.GetLocalizedString(StringId.None));
			Assert.Equal(new GridLocalizer().GetLocalizedString((GridStringId)999), GridLocalizer.Active.GetLocalizedString((GridStringId)999));
			Assert.Equal(new NavBarLocalizer().GetLocalizedString((NavBarStringId)99), NavBarLocalizer.Active.GetLocalizedString((NavBarStringId)99));
			Assert.Equal(string.Empty, BarLocalizer.Active.GetLocalizedString((BarString)6));
		}

		[Fact]
		public void OpeningABarManagersCustomizationShowsTheLibrarysBarCustomizationControl()
		{
			// The forms open before Customize are noted so that the one window it opens can be
			// found as the single new form.
			var before = Application.OpenForms.Cast<Form>().ToList();
			new BarManager().Customize();
			Form window = Application.OpenForms.Cast<Form>().Except(before).Single();
			try {
				// The window must hold exactly one control, the library's customization control.
				BarCustomizationControl editor = Assert.IsType<BarCustomizationControl>(window.Controls.Cast<Control>().Single());
				// Its designer part names the controls and gives them the library's texts.
				Assert.Equal("s11716", editor.Name);
				Assert.Equal("s9857", editor.Controls.Find("s9842", true).Single().Text);
				Assert.Equal("s9889", editor.Controls.Find("s9870", true).Single().Text);
				Assert.Equal("s10229", editor.Controls.Find("s10184", true).Single().Controls.OfType<CheckBox>().Single().Text);
			} finally {
				// Disposing in finally closes the window even when a check fails, so it does not
				// stay open for later tests.
				window.Dispose();
			}
		}
	}
}
