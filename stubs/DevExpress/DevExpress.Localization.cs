// Stand-in for the DevExpress WinForms suite: the localizers of the editors
// (XtraEditors.Controls.Localizer, StringId), the grid (XtraGrid.Localization.GridLocalizer,
// GridStringId) and the navigation bar (XtraNavBar.NavBarLocalizer, NavBarStringId). Each has an
// Active localizer that the suite reads its texts from; the default text of an id is its name.
namespace DevExpress.XtraEditors.Controls
{
	public enum StringId
	{
		None, CaptionError, InvalidValueText, CheckChecked, CheckUnchecked, CheckIndeterminate,
		DateEditToday, DateEditClear, OK, Cancel, NavigatorFirstButtonHint,
		NavigatorPreviousButtonHint, NavigatorPreviousPageButtonHint, NavigatorNextButtonHint,
		NavigatorNextPageButtonHint, NavigatorLastButtonHint, NavigatorAppendButtonHint,
		NavigatorRemoveButtonHint, NavigatorEditButtonHint, NavigatorEndEditButtonHint,
		NavigatorCancelEditButtonHint, NavigatorTextStringFormat, PictureEditMenuCut,
		PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete, PictureEditMenuLoad,
		PictureEditMenuSave, PictureEditOpenFileFilter, PictureEditSaveFileFilter,
		PictureEditOpenFileTitle, PictureEditSaveFileTitle, PictureEditOpenFileError,
		PictureEditOpenFileErrorCaption, LookUpEditValueIsNull, LookUpInvalidEditValueType,
		LookUpColumnDefaultName, MaskBoxValidateError, UnknownPictureFormat, DataEmpty,
		NotValidArrayLength, ImagePopupEmpty, ImagePopupPicture, ColorTabCustom, ColorTabWeb,
		ColorTabSystem, CalcButtonMC, CalcButtonMR, CalcButtonMS, CalcButtonMx, CalcButtonSqrt,
		CalcButtonBack, CalcButtonCE, CalcButtonC, CalcError, TabHeaderButtonPrev, TabHeaderButtonNext,
		TabHeaderSelectorButton, XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText,
		XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxAbortButtonText,
		XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText, TextEditMenuUndo,
		TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete,
		TextEditMenuSelectAll, FilterClauseAnyOf, FilterClauseBeginsWith, FilterClauseBetween,
		FilterClauseBetweenAnd, FilterClauseContains, FilterClauseEndsWith, FilterClauseEquals,
		FilterClauseGreater, FilterClauseGreaterOrEqual, FilterClauseIsNotNull, FilterClauseIsNull,
		FilterClauseLess, FilterClauseLessOrEqual, FilterClauseLike, FilterClauseNoneOf,
		FilterClauseNotBetween, FilterClauseDoesNotContain, FilterClauseDoesNotEqual,
		FilterClauseNotLike, FilterEmptyEnter, FilterEmptyValue, FilterMenuConditionAdd,
		FilterMenuGroupAdd, FilterMenuClearAll, FilterMenuRowRemove, FilterToolTipNodeAdd,
		FilterToolTipNodeRemove, FilterToolTipNodeAction, FilterToolTipValueType,
		FilterToolTipElementAdd, FilterToolTipKeysAdd, FilterToolTipKeysRemove
	}

	public class Localizer
	{
		public static Localizer Active { get; set; } = new Localizer();

		public virtual string GetLocalizedString(StringId id)
		{
			// Gives the id's name, such as "DateEditToday", where the suite's default localizer
			// gives the English text of the id.
			return id.ToString();
		}
	}
}

namespace DevExpress.XtraGrid.Localization
{
	public enum GridStringId
	{
		CardViewNewCard, CardViewQuickCustomizationButton, CardViewQuickCustomizationButtonFilter,
		CardViewQuickCustomizationButtonSort, ColumnViewExceptionMessage,
		CustomFilterDialog2FieldCheck, CustomFilterDialogCancelButton, CustomFilterDialogCaption,
		CustomFilterDialogClearFilter, CustomFilterDialogFormCaption, CustomFilterDialogOkButton,
		CustomFilterDialogRadioAnd, CustomFilterDialogRadioOr, CustomizationBands,
		CustomizationCaption, CustomizationColumns, FileIsNotFoundError, GridGroupPanelText,
		GridNewRowText, GridOutlookIntervals, MenuColumnBestFit, MenuColumnBestFitAllColumns,
		MenuColumnClearFilter, MenuColumnColumnCustomization, MenuColumnFilter, MenuColumnGroup,
		MenuColumnGroupBox, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnUnGroup,
		MenuFooterAverage, MenuFooterAverageFormat, MenuFooterCount, MenuFooterCountFormat,
		MenuFooterCountGroupFormat, MenuFooterCustomFormat, MenuFooterMax, MenuFooterMaxFormat,
		MenuFooterMin, MenuFooterMinFormat, MenuFooterNone, MenuFooterSum, MenuFooterSumFormat,
		MenuGroupPanelClearGrouping, MenuGroupPanelFullCollapse, MenuGroupPanelFullExpand,
		PopupFilterAll, PopupFilterBlanks, PopupFilterCustom, PopupFilterNonBlanks,
		PrintDesignerBandedView, PrintDesignerBandHeader, PrintDesignerCardView,
		PrintDesignerDescription, PrintDesignerGridView, WindowErrorCaption, MenuColumnClearSorting,
		FilterPanelCustomizeButton, CustomizationFormColumnHint, FindNullPrompt, FilterBuilderCaption,
		FilterBuilderCancelButton, FilterBuilderApplyButton, CustomFilterDialogEmptyValue,
		CustomFilterDialogEmptyOperator, MenuColumnRemoveColumn
	}

	public class GridLocalizer
	{
		public static GridLocalizer Active { get; set; } = new GridLocalizer();

		public virtual string GetLocalizedString(GridStringId id)
		{
			// Gives the id's name, where the grid's default localizer gives the English text.
			return id.ToString();
		}
	}
}

namespace DevExpress.XtraNavBar
{
	public enum NavBarStringId
	{
		NavPaneMenuShowMoreButtons, NavPaneMenuShowFewerButtons, NavPaneMenuAddRemoveButtons, NavPaneChevronHint
	}

	public class NavBarLocalizer
	{
		public static NavBarLocalizer Active { get; set; } = new NavBarLocalizer();

		public virtual string GetLocalizedString(NavBarStringId id)
		{
			// Gives the id's name, where the navigation bar's default localizer gives the English
			// text.
			return id.ToString();
		}
	}
}
