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
				 // Each entry maps a language key to the text for that language. The text is
				 // resolved once, here, at construction.
				 loSourcesMYears.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18006)));
				 loSourcesMYears.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18028)));
				 mYears = new StringItem(loSourcesMYears);
				// Months
				var loSourcesBMonths = new Dictionary<string, string>();
				 loSourcesBMonths.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18045)));
				 loSourcesBMonths.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18062)));
				 mMonths = new StringItem(loSourcesBMonths);
				// Days
				var loSourcesKDays = new Dictionary<string, string>();
				 loSourcesKDays.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18079)));
				 loSourcesKDays.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18096)));
				 mDays = new StringItem(loSourcesKDays);
				// Hours
				var loSourcesVHours = new Dictionary<string, string>();
				 loSourcesVHours.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18113)));
				 loSourcesVHours.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18130)));
				 mHours = new StringItem(loSourcesVHours);
				// Minutes
				var loSourcesMinutes = new Dictionary<string, string>();
				 loSourcesMinutes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18139)));
				 loSourcesMinutes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18164)));
				 mMinutes = new StringItem(loSourcesMinutes);
				// Seconds
				var loSourcesDSeconds = new Dictionary<string, string>();
				 loSourcesDSeconds.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18181)));
				 loSourcesDSeconds.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18206)));
				 mSeconds = new StringItem(loSourcesDSeconds);
				// Cancel
				var loSourcesUCancel = new Dictionary<string, string>();
				 loSourcesUCancel.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18231)));
				 loSourcesUCancel.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18248)));
				 mCancel = new StringItem(loSourcesUCancel);
				// Yes
				var loSourcesWYes = new Dictionary<string, string>();
				 loSourcesWYes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18273)));
				 loSourcesWYes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18282)));
				 mYes = new StringItem(loSourcesWYes);
				// No
				var loSourcesSNo = new Dictionary<string, string>();
				 // Both entries read value 18291, so this text comes out the same in either
				 // language. Give the second entry its own value if the two languages should
				 // differ.
				 loSourcesSNo.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 loSourcesSNo.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 mNo = new StringItem(loSourcesSNo);
				// ErrorGlobal
				var loSourcesXErrorGlobal = new Dictionary<string, string>();
				 loSourcesXErrorGlobal.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18300)));
				 loSourcesXErrorGlobal.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18486)));
				 mErrorGlobal = new StringItem(loSourcesXErrorGlobal);
				// ErrorNoScript
				var loSourcesMErrorNoScript = new Dictionary<string, string>();
				 loSourcesMErrorNoScript.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18696)));
				 loSourcesMErrorNoScript.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18842)));
				 mErrorNoScript = new StringItem(loSourcesMErrorNoScript);
				// Error
				var loSourcesWError = new Dictionary<string, string>();
				 loSourcesWError.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19020)));
				 loSourcesWError.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19037)));
				 mError = new StringItem(loSourcesWError);
				// Today
				var loSourcesYToday = new Dictionary<string, string>();
				 loSourcesYToday.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19054)));
				 loSourcesYToday.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19071)));
				 mToday = new StringItem(loSourcesYToday);
				// CookieConfirm
				var loSourcesQCookieConfirm = new Dictionary<string, string>();
				 loSourcesQCookieConfirm.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19088)));
				 loSourcesQCookieConfirm.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19466)));
				 mCookieConfirm = new StringItem(loSourcesQCookieConfirm);
				// SessionExpired
				var loSourcesASessionExpired = new Dictionary<string, string>();
				 loSourcesASessionExpired.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19812)));
				 loSourcesASessionExpired.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19917)));
				 mSessionExpired = new StringItem(loSourcesASessionExpired);
				// Warning
				var loSourcesZWarning = new Dictionary<string, string>();
				 loSourcesZWarning.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20022)));
				 loSourcesZWarning.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20047)));
				 mWarning = new StringItem(loSourcesZWarning);
			}

			/// <summary>
			/// The language is resolved on every read rather than stored here, so a caller that
			/// keeps the returned string will not see a later change of language.
			/// </summary>
			public string Years {
				get {
					return mYears.ToString();
				}
			}

			public string Months {
				get {
					return mMonths.ToString();
				}
			}

			public string Days {
				get {
					return mDays.ToString();
				}
			}

			public string Hours {
				get {
					return mHours.ToString();
				}
			}

			public string Minutes {
				get {
					return mMinutes.ToString();
				}
			}

			public string Seconds {
				get {
					return mSeconds.ToString();
				}
			}

			public string Cancel {
				get {
					return mCancel.ToString();
				}
			}

			public string Yes {
				get {
					return mYes.ToString();
				}
			}

			public string No {
				get {
					return mNo.ToString();
				}
			}

			/// <summary>
			/// This text and the ones after it are longer messages that are shown to the user.
			/// Their value numbers are spaced further apart than those of the short labels above.
			/// </summary>
			public string ErrorGlobal {
				get {
					return mErrorGlobal.ToString();
				}
			}

			public string ErrorNoScript {
				get {
					return mErrorNoScript.ToString();
				}
			}

			public string Error {
				get {
					return mError.ToString();
				}
			}

			public string Today {
				get {
					return mToday.ToString();
				}
			}

			public string CookieConfirm {
				get {
					return mCookieConfirm.ToString();
				}
			}

			public string SessionExpired {
				get {
					return mSessionExpired.ToString();
				}
			}

			public string Warning {
				get {
					return mWarning.ToString();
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
				 loSourcesCImageFileFormat.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20080)));
				 loSourcesCImageFileFormat.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20105)));
				 mImageFileFormat = new StringItem(loSourcesCImageFileFormat);
				// ImageFileAll
				var loSourcesBImageFileAll = new Dictionary<string, string>();
				 loSourcesBImageFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20130)));
				 loSourcesBImageFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20171)));
				 mImageFileAll = new StringItem(loSourcesBImageFileAll);
				// FileAll
				var loSourcesKFileAll = new Dictionary<string, string>();
				 loSourcesKFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20228)));
				 loSourcesKFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20269)));
				 mFileAll = new StringItem(loSourcesKFileAll);
			}

			public string ImageFileFormat {
				get {
					// Like the other getters, this one resolves the text on each read, so a filter
					// built from it reflects the language selected at that moment.
					return mImageFileFormat.ToString();
				}
			}

			public string ImageFileAll {
				get {
					return mImageFileAll.ToString();
				}
			}

			public string FileAll {
				get {
					return mFileAll.ToString();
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
				 loSourcesJErrorDeriveAnEquation.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20318)));
				 loSourcesJErrorDeriveAnEquation.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20391)));
				 mErrorDeriveAnEquation = new StringItem(loSourcesJErrorDeriveAnEquation);
				// ErrorUnableToDeriveComplexExponents
				var loSourcesBErrorUnableToDeriveComplexExponents = new Dictionary<string, string>();
				 loSourcesBErrorUnableToDeriveComplexExponents.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20480)));
				 loSourcesBErrorUnableToDeriveComplexExponents.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20634)));
				 mErrorUnableToDeriveComplexExponents = new StringItem(loSourcesBErrorUnableToDeriveComplexExponents);
			}

			public string ErrorDeriveAnEquation {
				get {
					return mErrorDeriveAnEquation.ToString();
				}
			}

			/// <summary>
			/// This getter returns only the message text. Raising or showing the error is left to
			/// the caller.
			/// </summary>
			public string ErrorUnableToDeriveComplexExponents {
				get {
					return mErrorUnableToDeriveComplexExponents.ToString();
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
