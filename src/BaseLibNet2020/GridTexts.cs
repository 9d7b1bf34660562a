/*
 * Replaces the texts that DevExpress grid views show for GridStringId values by subclassing
 * GridLocalizer. GetLocalizedString is a switch that keeps no state. Each listed id passes a fixed
 * integer to AddinStream.UncheckDisk, which returns the string, and every unlisted id falls
 * through to the base GridLocalizer. Several ids pass the same integer and so show the same text.
 * Some integers are also used by EditorTexts for editor ids.
 */
using DevExpress.XtraGrid.Localization;

namespace BaseLibNet2020
{
	/// <summary>
	/// The class has no fields, so an instance answers only through the override below.
	/// </summary>
	internal class GridTexts : GridLocalizer
	{
		/// <summary>
		/// Example: GridStringId.WindowErrorCaption passes 11755, the same index that EditorTexts
		/// uses for StringId.CaptionError. The grid's error caption and the editors' error caption
		/// therefore come from one lookup and read alike.
		/// </summary>
		public override string GetLocalizedString(GridStringId id)
		{
			switch (id)
			{
			case GridStringId.CardViewNewCard:
				return AddinStream.UncheckDisk(15827);
			case GridStringId.CardViewQuickCustomizationButton:
				return AddinStream.UncheckDisk(15862);
			case GridStringId.CardViewQuickCustomizationButtonFilter:
				return AddinStream.UncheckDisk(15887);
			case GridStringId.CardViewQuickCustomizationButtonSort:
				return AddinStream.UncheckDisk(15900);
			// ColumnViewExceptionMessage and WindowErrorCaption both pass 11755.
			case GridStringId.ColumnViewExceptionMessage:
				return AddinStream.UncheckDisk(11755);
			case GridStringId.CustomFilterDialog2FieldCheck:
				return AddinStream.UncheckDisk(15923);
			// 15954 serves both this dialog's Cancel button and FilterBuilderCancelButton.
			case GridStringId.CustomFilterDialogCancelButton:
				return AddinStream.UncheckDisk(15954);
			case GridStringId.CustomFilterDialogCaption:
				return AddinStream.UncheckDisk(15969);
			case GridStringId.CustomFilterDialogClearFilter:
				return AddinStream.UncheckDisk(16006);
			case GridStringId.CustomFilterDialogFormCaption:
				return AddinStream.UncheckDisk(16025);
			case GridStringId.CustomFilterDialogOkButton:
				return AddinStream.UncheckDisk(51);
			// 14300 is shared with FilterClauseBetweenAnd in EditorTexts.
			case GridStringId.CustomFilterDialogRadioAnd:
				return AddinStream.UncheckDisk(14300);
			case GridStringId.CustomFilterDialogRadioOr:
				return AddinStream.UncheckDisk(16038);
			case GridStringId.CustomizationBands:
				return AddinStream.UncheckDisk(16041);
			case GridStringId.CustomizationCaption:
				return AddinStream.UncheckDisk(8913);
			case GridStringId.CustomizationColumns:
				return AddinStream.UncheckDisk(16052);
			case GridStringId.FileIsNotFoundError:
				return AddinStream.UncheckDisk(16067);
			case GridStringId.GridGroupPanelText:
				return AddinStream.UncheckDisk(16100);
			case GridStringId.GridNewRowText:
				return AddinStream.UncheckDisk(16157);
			case GridStringId.GridOutlookIntervals:
				return AddinStream.UncheckDisk(16178);
			case GridStringId.MenuColumnBestFit:
				return AddinStream.UncheckDisk(16199);
			case GridStringId.MenuColumnBestFitAllColumns:
				return AddinStream.UncheckDisk(16212);
			case GridStringId.MenuColumnClearFilter:
				return AddinStream.UncheckDisk(16259);
			case GridStringId.MenuColumnColumnCustomization:
				return AddinStream.UncheckDisk(16288);
			case GridStringId.MenuColumnFilter:
				return AddinStream.UncheckDisk(16329);
			case GridStringId.MenuColumnGroup:
				return AddinStream.UncheckDisk(16358);
			case GridStringId.MenuColumnGroupBox:
				return AddinStream.UncheckDisk(16415);
			case GridStringId.MenuColumnSortAscending:
				return AddinStream.UncheckDisk(16468);
			case GridStringId.MenuColumnSortDescending:
				return AddinStream.UncheckDisk(16511);
			case GridStringId.MenuColumnUnGroup:
				return AddinStream.UncheckDisk(16558);
			case GridStringId.MenuFooterAverage:
				return AddinStream.UncheckDisk(16571);
			case GridStringId.MenuFooterAverageFormat:
				return AddinStream.UncheckDisk(16582);
			case GridStringId.MenuFooterCount:
				return AddinStream.UncheckDisk(16603);
			case GridStringId.MenuFooterCountFormat:
				return AddinStream.UncheckDisk(16622);
			// The group-footer count uses the same index, 16622, as the plain count format, so the
			// two formats cannot differ unless one index is changed.
			case GridStringId.MenuFooterCountGroupFormat:
				return AddinStream.UncheckDisk(16622);
			case GridStringId.MenuFooterCustomFormat:
				return AddinStream.UncheckDisk(2091);
			case GridStringId.MenuFooterMax:
				return AddinStream.UncheckDisk(16651);
			case GridStringId.MenuFooterMaxFormat:
				return AddinStream.UncheckDisk(16666);
			case GridStringId.MenuFooterMin:
				return AddinStream.UncheckDisk(16691);
			case GridStringId.MenuFooterMinFormat:
				return AddinStream.UncheckDisk(16704);
			case GridStringId.MenuFooterNone:
				return AddinStream.UncheckDisk(16727);
			case GridStringId.MenuFooterSum:
				return AddinStream.UncheckDisk(16742);
			case GridStringId.MenuFooterSumFormat:
				return AddinStream.UncheckDisk(16753);
			case GridStringId.MenuGroupPanelClearGrouping:
				return AddinStream.UncheckDisk(16774);
			case GridStringId.MenuGroupPanelFullCollapse:
				return AddinStream.UncheckDisk(16819);
			case GridStringId.MenuGroupPanelFullExpand:
				return AddinStream.UncheckDisk(16836);
			case GridStringId.PopupFilterAll:
				return AddinStream.UncheckDisk(16851);
			// PopupFilterBlanks reuses 13901, the index behind StringId.ImagePopupEmpty in
			// EditorTexts.
			case GridStringId.PopupFilterBlanks:
				return AddinStream.UncheckDisk(13901);
			case GridStringId.PopupFilterCustom:
				return AddinStream.UncheckDisk(16866);
			case GridStringId.PopupFilterNonBlanks:
				return AddinStream.UncheckDisk(16883);
			case GridStringId.PrintDesignerBandedView:
				return AddinStream.UncheckDisk(16898);
			case GridStringId.PrintDesignerBandHeader:
				return AddinStream.UncheckDisk(16945);
			case GridStringId.PrintDesignerCardView:
				return AddinStream.UncheckDisk(16992);
			case GridStringId.PrintDesignerDescription:
				return AddinStream.UncheckDisk(10881);
			case GridStringId.PrintDesignerGridView:
				return AddinStream.UncheckDisk(17035);
			case GridStringId.WindowErrorCaption:
				return AddinStream.UncheckDisk(11755);
			case GridStringId.MenuColumnClearSorting:
				return AddinStream.UncheckDisk(17078);
			// 17115 is returned for three ids: this one, CustomizationFormColumnHint and
			// FilterBuilderCaption.
			case GridStringId.FilterPanelCustomizeButton:
				return AddinStream.UncheckDisk(17115);
			case GridStringId.CustomizationFormColumnHint:
				return AddinStream.UncheckDisk(17115);
			case GridStringId.FindNullPrompt:
				return AddinStream.UncheckDisk(17152);
			case GridStringId.FilterBuilderCaption:
				return AddinStream.UncheckDisk(17115);
			case GridStringId.FilterBuilderCancelButton:
				return AddinStream.UncheckDisk(15954);
			case GridStringId.FilterBuilderApplyButton:
				return AddinStream.UncheckDisk(17263);
			case GridStringId.CustomFilterDialogEmptyValue:
				return AddinStream.UncheckDisk(17280);
			case GridStringId.CustomFilterDialogEmptyOperator:
				return AddinStream.UncheckDisk(17297);
			case GridStringId.MenuColumnRemoveColumn:
				return AddinStream.UncheckDisk(17320);
			// Any id without a case here, including enum values this switch does not name, gets
			// the base GridLocalizer text.
			default:
				// Calling the base keeps grid texts that are not overridden working instead of
				// returning null or empty.
				return base.GetLocalizedString(id);
			}
		}
	}
}
