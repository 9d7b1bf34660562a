/*
 * Supplies the text that DevExpress editor controls show for each StringId by overriding the
 * library's Localizer. GetLocalizedString maps most ids to a fixed integer and passes it to
 * AddinStream.UncheckDisk, which returns the string. The mapping is a plain switch that reads and
 * writes no state of this class. Ids the switch does not list go through one more integer check
 * before falling back to the base Localizer text. Several ids pass the same integer and therefore
 * get the same text.
 */
using DevExpress.XtraEditors.Controls;

namespace BaseLibNet2020
{
	/// <summary>
	/// Because it subclasses Localizer, an instance can stand wherever DevExpress asks a Localizer
	/// for StringId texts. The class has no fields, so it answers only through the override below.
	/// </summary>
	internal class EditorTexts : Localizer
	{
		/// <summary>
		/// Resolves an id in three tiers. First, each listed id returns AddinStream.UncheckDisk of
		/// its own index. Second, one further id, found by comparison after the switch, gets index
		/// 15261. Third, every other id gets the base class text. Example: StringId.OK matches its
		/// case, passes 11916, and returns whatever string AddinStream.UncheckDisk yields for
		/// 11916.
		/// </summary>
		public override string GetLocalizedString(StringId id)
		{
			switch (id)
			{
			// None is answered directly with an empty string, with no lookup.
			case StringId.None:
				return string.Empty;
			// Each case below passes a fixed index. When two ids use the same index, both receive
			// the same text, so changing the string behind one index changes every id that uses
			// it.
			case StringId.CaptionError:
				return AddinStream.UncheckDisk(11755);
			case StringId.InvalidValueText:
				return AddinStream.UncheckDisk(11768);
			case StringId.CheckChecked:
				return AddinStream.UncheckDisk(11803);
			case StringId.CheckUnchecked:
				return AddinStream.UncheckDisk(11826);
			case StringId.CheckIndeterminate:
				return AddinStream.UncheckDisk(11857);
			case StringId.DateEditToday:
				return AddinStream.UncheckDisk(11888);
			case StringId.DateEditClear:
				return AddinStream.UncheckDisk(11897);
			// OK and XtraMessageBoxOkButtonText both pass 11916. Changing this index alone would
			// make the two texts differ.
			case StringId.OK:
				return AddinStream.UncheckDisk(11916);
			// Index 11923 is also returned for XtraMessageBoxCancelButtonText,
			// XtraMessageBoxAbortButtonText and TextEditMenuUndo. The text behind it therefore
			// appears under all four ids.
			case StringId.Cancel:
				return AddinStream.UncheckDisk(11923);
			case StringId.NavigatorFirstButtonHint:
				return AddinStream.UncheckDisk(11940);
			// 11951 is reused further down for TabHeaderButtonPrev, so the navigator's previous
			// hint and the tab header's previous button read alike.
			case StringId.NavigatorPreviousButtonHint:
				return AddinStream.UncheckDisk(11951);
			case StringId.NavigatorPreviousPageButtonHint:
				return AddinStream.UncheckDisk(11972);
			case StringId.NavigatorNextButtonHint:
				return AddinStream.UncheckDisk(12007);
			case StringId.NavigatorNextPageButtonHint:
				return AddinStream.UncheckDisk(12024);
			case StringId.NavigatorLastButtonHint:
				return AddinStream.UncheckDisk(12055);
			case StringId.NavigatorAppendButtonHint:
				return AddinStream.UncheckDisk(12068);
			// 12085 is reused for PictureEditMenuDelete, so both ids share one text.
			case StringId.NavigatorRemoveButtonHint:
				return AddinStream.UncheckDisk(12085);
			case StringId.NavigatorEditButtonHint:
				return AddinStream.UncheckDisk(12102);
			case StringId.NavigatorEndEditButtonHint:
				return AddinStream.UncheckDisk(12119);
			case StringId.NavigatorCancelEditButtonHint:
				return AddinStream.UncheckDisk(12156);
			case StringId.NavigatorTextStringFormat:
				return AddinStream.UncheckDisk(12191);
			case StringId.PictureEditMenuCut:
				return AddinStream.UncheckDisk(12230);
			case StringId.PictureEditMenuCopy:
				return AddinStream.UncheckDisk(12243);
			case StringId.PictureEditMenuPaste:
				return AddinStream.UncheckDisk(12254);
			// Delete in the picture menu reuses 12085, the index of the navigator remove hint
			// above.
			case StringId.PictureEditMenuDelete:
				return AddinStream.UncheckDisk(12085);
			case StringId.PictureEditMenuLoad:
				return AddinStream.UncheckDisk(12269);
			case StringId.PictureEditMenuSave:
				return AddinStream.UncheckDisk(12306);
			case StringId.PictureEditOpenFileFilter:
				return AddinStream.UncheckDisk(12353);
			case StringId.PictureEditSaveFileFilter:
				return AddinStream.UncheckDisk(12891);
			case StringId.PictureEditOpenFileTitle:
				return AddinStream.UncheckDisk(13163);
			case StringId.PictureEditSaveFileTitle:
				return AddinStream.UncheckDisk(13172);
			case StringId.PictureEditOpenFileError:
				return AddinStream.UncheckDisk(13193);
			case StringId.PictureEditOpenFileErrorCaption:
				return AddinStream.UncheckDisk(13248);
			case StringId.LookUpEditValueIsNull:
				return AddinStream.UncheckDisk(13289);
			case StringId.LookUpInvalidEditValueType:
				return AddinStream.UncheckDisk(13330);
			case StringId.LookUpColumnDefaultName:
				return AddinStream.UncheckDisk(13395);
			case StringId.MaskBoxValidateError:
				return AddinStream.UncheckDisk(13404);
			case StringId.UnknownPictureFormat:
				return AddinStream.UncheckDisk(13764);
			case StringId.DataEmpty:
				return AddinStream.UncheckDisk(13821);
			case StringId.NotValidArrayLength:
				return AddinStream.UncheckDisk(13840);
			case StringId.ImagePopupEmpty:
				return AddinStream.UncheckDisk(13901);
			case StringId.ImagePopupPicture:
				return AddinStream.UncheckDisk(13916);
			case StringId.ColorTabCustom:
				return AddinStream.UncheckDisk(13937);
			case StringId.ColorTabWeb:
				return AddinStream.UncheckDisk(13966);
			case StringId.ColorTabSystem:
				return AddinStream.UncheckDisk(13973);
			case StringId.CalcButtonMC:
				return AddinStream.UncheckDisk(13988);
			case StringId.CalcButtonMR:
				return AddinStream.UncheckDisk(13993);
			case StringId.CalcButtonMS:
				return AddinStream.UncheckDisk(13998);
			case StringId.CalcButtonMx:
				return AddinStream.UncheckDisk(14003);
			case StringId.CalcButtonSqrt:
				return AddinStream.UncheckDisk(14008);
			case StringId.CalcButtonBack:
				return AddinStream.UncheckDisk(14017);
			case StringId.CalcButtonCE:
				return AddinStream.UncheckDisk(14026);
			case StringId.CalcButtonC:
				return AddinStream.UncheckDisk(14031);
			case StringId.CalcError:
				return AddinStream.UncheckDisk(14034);
			// The previous-tab button shares 11951 with NavigatorPreviousButtonHint.
			case StringId.TabHeaderButtonPrev:
				return AddinStream.UncheckDisk(11951);
			case StringId.TabHeaderButtonNext:
				return AddinStream.UncheckDisk(14069);
			case StringId.TabHeaderSelectorButton:
				return AddinStream.UncheckDisk(9857);
			// These message-box button ids reuse the indexes of the OK and Cancel cases above
			// rather than having their own.
			case StringId.XtraMessageBoxOkButtonText:
				return AddinStream.UncheckDisk(11916);
			case StringId.XtraMessageBoxCancelButtonText:
				return AddinStream.UncheckDisk(11923);
			case StringId.XtraMessageBoxYesButtonText:
				return AddinStream.UncheckDisk(14090);
			case StringId.XtraMessageBoxNoButtonText:
				return AddinStream.UncheckDisk(14097);
			case StringId.XtraMessageBoxAbortButtonText:
				return AddinStream.UncheckDisk(11923);
			case StringId.XtraMessageBoxRetryButtonText:
				return AddinStream.UncheckDisk(14104);
			case StringId.XtraMessageBoxIgnoreButtonText:
				return AddinStream.UncheckDisk(14121);
			case StringId.TextEditMenuUndo:
				return AddinStream.UncheckDisk(11923);
			case StringId.TextEditMenuCut:
				return AddinStream.UncheckDisk(14136);
			case StringId.TextEditMenuCopy:
				return AddinStream.UncheckDisk(14151);
			case StringId.TextEditMenuPaste:
				return AddinStream.UncheckDisk(14164);
			case StringId.TextEditMenuDelete:
				return AddinStream.UncheckDisk(14181);
			case StringId.TextEditMenuSelectAll:
				return AddinStream.UncheckDisk(14200);
			case StringId.FilterClauseAnyOf:
				return AddinStream.UncheckDisk(14233);
			case StringId.FilterClauseBeginsWith:
				return AddinStream.UncheckDisk(14262);
			case StringId.FilterClauseBetween:
				return AddinStream.UncheckDisk(14275);
			// 14300 is also used by GridTexts for CustomFilterDialogRadioAnd, so the same text
			// appears in both localizers.
			case StringId.FilterClauseBetweenAnd:
				return AddinStream.UncheckDisk(14300);
			case StringId.FilterClauseContains:
				return AddinStream.UncheckDisk(14303);
			case StringId.FilterClauseEndsWith:
				return AddinStream.UncheckDisk(14320);
			case StringId.FilterClauseEquals:
				return AddinStream.UncheckDisk(14335);
			case StringId.FilterClauseGreater:
				return AddinStream.UncheckDisk(14348);
			case StringId.FilterClauseGreaterOrEqual:
				return AddinStream.UncheckDisk(14365);
			case StringId.FilterClauseIsNotNull:
				return AddinStream.UncheckDisk(14400);
			case StringId.FilterClauseIsNull:
				return AddinStream.UncheckDisk(14411);
			case StringId.FilterClauseLess:
				return AddinStream.UncheckDisk(14422);
			case StringId.FilterClauseLessOrEqual:
				return AddinStream.UncheckDisk(14435);
			case StringId.FilterClauseLike:
				return AddinStream.UncheckDisk(14466);
			case StringId.FilterClauseNoneOf:
				return AddinStream.UncheckDisk(14485);
			case StringId.FilterClauseNotBetween:
				return AddinStream.UncheckDisk(14508);
			case StringId.FilterClauseDoesNotContain:
				return AddinStream.UncheckDisk(14541);
			case StringId.FilterClauseDoesNotEqual:
				return AddinStream.UncheckDisk(14566);
			case StringId.FilterClauseNotLike:
				return AddinStream.UncheckDisk(14581);
			case StringId.FilterEmptyEnter:
				return AddinStream.UncheckDisk(14608);
			case StringId.FilterEmptyValue:
				return AddinStream.UncheckDisk(14649);
			case StringId.FilterMenuConditionAdd:
				return AddinStream.UncheckDisk(14664);
			case StringId.FilterMenuGroupAdd:
				return AddinStream.UncheckDisk(14707);
			case StringId.FilterMenuClearAll:
				return AddinStream.UncheckDisk(14738);
			case StringId.FilterMenuRowRemove:
				return AddinStream.UncheckDisk(14779);
			case StringId.FilterToolTipNodeAdd:
				return AddinStream.UncheckDisk(14818);
			case StringId.FilterToolTipNodeRemove:
				return AddinStream.UncheckDisk(14913);
			case StringId.FilterToolTipNodeAction:
				return AddinStream.UncheckDisk(14986);
			case StringId.FilterToolTipValueType:
				return AddinStream.UncheckDisk(14999);
			case StringId.FilterToolTipElementAdd:
				return AddinStream.UncheckDisk(15088);
			case StringId.FilterToolTipKeysAdd:
				return AddinStream.UncheckDisk(15143);
			case StringId.FilterToolTipKeysRemove:
				return AddinStream.UncheckDisk(15202);
			}
			// Ids that no case label matches land here. The id's integer value is compared with
			// the int that ConfigStream.UncheckDisk returns for 11184. Only that one id is
			// resolved after the switch instead of in a case label.
			if ((int)id != ConfigStream.UncheckDisk(11184))
			{
				// Every id that is not equal to that value goes to Localizer's default text. This
				// includes enum values with no case above.
				return base.GetLocalizedString(id);
			}
			// Only the single id equal to the computed value reaches this line, and it gets index
			// 15261.
			return AddinStream.UncheckDisk(15261);
		}
	}
}
