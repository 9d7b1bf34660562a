namespace TeltaZo.Resources {

	using System;
	using LocalizedStrings;
	using System.Collections.Generic;

	/// <summary>
	/// Holds one instance of each text group. Every group builds all its texts when it is
	/// constructed, so creating a LanguageClass fills every text table up front.
	/// </summary>
	public class LanguageClass {

		// General

		public class GeneralClass {

			#region GeneralClass

			/// <summary>
			/// Each field holds one text in both languages. A field stays unset only until the
			/// constructor assigns it.
			/// </summary>
			private StringItem mYears;
			private StringItem mMonths;
			private StringItem mDays;
			private StringItem mHours;
			private StringItem mMinutes;
			private StringItem mSeconds;
			private StringItem mCancel;
			private StringItem mYes;
			private StringItem mNo;
			private StringItem mErrorGlobal;
			private StringItem mErrorNoScript;
			private StringItem mError;
			private StringItem mToday;
			private StringItem mCookieConfirm;
			private StringItem mSessionExpired;
			private StringItem mWarning;

			/// <summary>
			/// Every text is built the same way. Each one gets a fresh table with two entries, one
			/// under each of the two language keys, and the table is then wrapped in a StringItem.
			/// The keys come from lookups 18001 and 18023, and these are the same for every text in
			/// this file, so a new text must add exactly these two entries to stay in line with the
			/// rest.
			/// </summary>
			public GeneralClass()  {

				// Years
				var loSourcesMYears = new Dictionary<string, string>();
				 // The first argument is the table being filled, the second is the language key,
				 // and the third is the text for that language. The text is resolved once, here,
				 // at construction.
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMYears, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18006)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMYears, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18028)));
				 mYears = new StringItem(loSourcesMYears);
				// Months
				var loSourcesBMonths = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBMonths, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18045)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBMonths, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18062)));
				 mMonths = new StringItem(loSourcesBMonths);
				// Days
				var loSourcesKDays = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesKDays, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18079)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesKDays, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18096)));
				 mDays = new StringItem(loSourcesKDays);
				// Hours
				var loSourcesVHours = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesVHours, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18113)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesVHours, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18130)));
				 mHours = new StringItem(loSourcesVHours);
				// Minutes
				var loSourcesMinutes = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMinutes, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18139)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMinutes, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18164)));
				 mMinutes = new StringItem(loSourcesMinutes);
				// Seconds
				var loSourcesDSeconds = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesDSeconds, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18181)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesDSeconds, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18206)));
				 mSeconds = new StringItem(loSourcesDSeconds);
				// Cancel
				var loSourcesUCancel = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesUCancel, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18231)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesUCancel, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18248)));
				 mCancel = new StringItem(loSourcesUCancel);
				// Yes
				var loSourcesWYes = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesWYes, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18273)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesWYes, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18282)));
				 mYes = new StringItem(loSourcesWYes);
				// No
				var loSourcesSNo = new Dictionary<string, string>();
				 // Both entries read value 18291, so this text comes out the same in either
				 // language. Give the second entry its own value if the two languages should
				 // differ.
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesSNo, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesSNo, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 mNo = new StringItem(loSourcesSNo);
				// ErrorGlobal
				var loSourcesXErrorGlobal = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesXErrorGlobal, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18300)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesXErrorGlobal, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18486)));
				 mErrorGlobal = new StringItem(loSourcesXErrorGlobal);
				// ErrorNoScript
				var loSourcesMErrorNoScript = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMErrorNoScript, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18696)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesMErrorNoScript, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(18842)));
				 mErrorNoScript = new StringItem(loSourcesMErrorNoScript);
				// Error
				var loSourcesWError = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesWError, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19020)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesWError, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19037)));
				 mError = new StringItem(loSourcesWError);
				// Today
				var loSourcesYToday = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesYToday, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19054)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesYToday, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19071)));
				 mToday = new StringItem(loSourcesYToday);
				// CookieConfirm
				var loSourcesQCookieConfirm = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesQCookieConfirm, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19088)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesQCookieConfirm, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19466)));
				 mCookieConfirm = new StringItem(loSourcesQCookieConfirm);
				// SessionExpired
				var loSourcesASessionExpired = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesASessionExpired, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19812)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesASessionExpired, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(19917)));
				 mSessionExpired = new StringItem(loSourcesASessionExpired);
				// Warning
				var loSourcesZWarning = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesZWarning, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20022)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesZWarning, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20047)));
				 mWarning = new StringItem(loSourcesZWarning);
			}

			/// <summary>
			/// The language is resolved on every read rather than stored here, so a caller that
			/// keeps the returned string will not see a later change of language.
			/// </summary>
			public string Years {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mYears);
				}
			}

			public string Months {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mMonths);
				}
			}

			public string Days {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mDays);
				}
			}

			public string Hours {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mHours);
				}
			}

			public string Minutes {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mMinutes);
				}
			}

			public string Seconds {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mSeconds);
				}
			}

			public string Cancel {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mCancel);
				}
			}

			public string Yes {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mYes);
				}
			}

			public string No {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mNo);
				}
			}

			/// <summary>
			/// This text and the ones after it are longer messages that are shown to the user.
			/// Their value numbers are spaced further apart than those of the short labels above.
			/// </summary>
			public string ErrorGlobal {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mErrorGlobal);
				}
			}

			public string ErrorNoScript {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mErrorNoScript);
				}
			}

			public string Error {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mError);
				}
			}

			public string Today {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mToday);
				}
			}

			public string CookieConfirm {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mCookieConfirm);
				}
			}

			public string SessionExpired {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mSessionExpired);
				}
			}

			public string Warning {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mWarning);
				}
			}
			#endregion
		}
		/// <summary>
		/// This is a public, writable field. Anything holding a LanguageClass can replace the
		/// group, and callers that read General later will then see the new instance.
		/// </summary>
		public GeneralClass General = new GeneralClass();

		// Program interface utilites

		public class FormUtiClass {

			#region FormUtiClass

			private StringItem mImageFileFormat;
			private StringItem mImageFileAll;
			private StringItem mFileAll;

			/// <summary>
			/// This constructor follows the same two-entry pattern as GeneralClass and uses the
			/// same two language keys. The texts here are used as file-type filters.
			/// </summary>
			public FormUtiClass()  {

				// ImageFileFormat
				var loSourcesCImageFileFormat = new Dictionary<string, string>();
				 // Each filter text is passed through unchanged. Any separators it needs must
				 // already be part of the resolved value.
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesCImageFileFormat, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20080)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesCImageFileFormat, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20105)));
				 mImageFileFormat = new StringItem(loSourcesCImageFileFormat);
				// ImageFileAll
				var loSourcesBImageFileAll = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBImageFileAll, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20130)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBImageFileAll, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20171)));
				 mImageFileAll = new StringItem(loSourcesBImageFileAll);
				// FileAll
				var loSourcesKFileAll = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesKFileAll, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20228)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesKFileAll, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20269)));
				 mFileAll = new StringItem(loSourcesKFileAll);
			}

			public string ImageFileFormat {
				get {
					// Like the other getters, this one resolves the text on each read, so a filter
					// built from it reflects the language selected at that moment.
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mImageFileFormat);
				}
			}

			public string ImageFileAll {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mImageFileAll);
				}
			}

			public string FileAll {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mFileAll);
				}
			}
			#endregion
		}
		/// <summary>
		/// This is a public, writable field like General. Its group is built when the enclosing
		/// LanguageClass is created.
		/// </summary>
		public FormUtiClass FormUti = new FormUtiClass();

		// Math

		public class MathClass {

			#region MathClass

			private StringItem mErrorDeriveAnEquation;
			private StringItem mErrorUnableToDeriveComplexExponents;

			/// <summary>
			/// This constructor follows the same two-entry pattern and uses the same two language
			/// keys. The texts are error messages for equation derivation.
			/// </summary>
			public MathClass()  {

				// ErrorDeriveAnEquation
				var loSourcesJErrorDeriveAnEquation = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesJErrorDeriveAnEquation, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20318)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesJErrorDeriveAnEquation, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20391)));
				 mErrorDeriveAnEquation = new StringItem(loSourcesJErrorDeriveAnEquation);
				// ErrorUnableToDeriveComplexExponents
				var loSourcesBErrorUnableToDeriveComplexExponents = new Dictionary<string, string>();
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBErrorUnableToDeriveComplexExponents, global::BaseLibNet2020.AddinStream.UncheckDisk(18001), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20480)));
				 global::BaseLibNet2020.ControlDesigner.UncheckDisk(loSourcesBErrorUnableToDeriveComplexExponents, global::BaseLibNet2020.AddinStream.UncheckDisk(18023), global::BaseLibNet2020.DeviceOptions.UncheckDisk(global::BaseLibNet2020.AddinStream.UncheckDisk(20634)));
				 mErrorUnableToDeriveComplexExponents = new StringItem(loSourcesBErrorUnableToDeriveComplexExponents);
			}

			public string ErrorDeriveAnEquation {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mErrorDeriveAnEquation);
				}
			}

			/// <summary>
			/// This getter returns only the message text. Raising or showing the error is left to
			/// the caller.
			/// </summary>
			public string ErrorUnableToDeriveComplexExponents {
				get {
					return global::BaseLibNet2020.AssistantToken.UncheckDisk(mErrorUnableToDeriveComplexExponents);
				}
			}
			#endregion
		}
		/// <summary>
		/// Inside LanguageClass and its nested types, an unqualified Math refers to this field and
		/// not to System.Math. Code placed here that needs the maths library must write System.Math
		/// in full.
		/// </summary>
		public MathClass Math = new MathClass();
	}
}
