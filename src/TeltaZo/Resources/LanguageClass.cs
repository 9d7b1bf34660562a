/*
 * Groups localized interface texts into three nested holders, each exposing one read-only string
 * property per text. Constructing a LanguageClass runs its field initializers in declaration
 * order, which build a GeneralClass, a FormUtiClass and a MathClass. Each of those constructors
 * fills one two-entry dictionary per text, with keys and texts returned by
 * BaseLibNet2020.AddinStream.UncheckDisk, and wraps it in a StringItem. Reading a property calls
 * ToString on the stored StringItem, so which of the two texts comes back is settled there on each
 * read, not when the dictionary is built.
 */
namespace TeltaZo.Resources {

	using System;
	using LocalizedStrings;
	using System.Collections.Generic;

	/// <summary>
	/// Holds one instance of each group as a public field. Every LanguageClass instance builds its
	/// own groups, so two instances hold separate StringItem objects even where their texts are
	/// equal.
	/// </summary>
	public class LanguageClass {

		// General

		public class GeneralClass {

			#region GeneralClass

			/// <summary>
			/// One StringItem per text, assigned once in the constructor and afterwards only read
			/// by the matching property.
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
			/// Builds all sixteen items the same way: a fresh dictionary, two Add calls with the
			/// key pair used by every item in the document, then a StringItem over it.
			/// Dictionary.Add throws ArgumentException on a repeated key, so if UncheckDisk
			/// returned equal strings for 18001 and 18023, this constructor would throw, and with
			/// it the construction of LanguageClass.
			/// </summary>
			public GeneralClass()  {

				// Years
				var loSourcesYears = new Dictionary<string, string>();
				 // Each entry maps a language key to the text for that language. The text is
				 // resolved once, here, at construction.
				 loSourcesYears.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18006)));
				 // string.Intern returns the pooled instance for this text, so an identical text
				 // resolved for another item or another LanguageClass shares one string object,
				 // kept in the runtime's intern pool rather than released with this object.
				 loSourcesYears.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18028)));
				 // The dictionary goes straight to StringItem and no other reference to it is kept
				 // in this class, so nothing here can change its entries afterwards.
				 mYears = new StringItem(loSourcesYears);
				// Months
				var loSourcesMonths = new Dictionary<string, string>();
				 loSourcesMonths.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18045)));
				 loSourcesMonths.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18062)));
				 mMonths = new StringItem(loSourcesMonths);
				// Days
				var loSourcesDays = new Dictionary<string, string>();
				 loSourcesDays.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18079)));
				 loSourcesDays.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18096)));
				 mDays = new StringItem(loSourcesDays);
				// Hours
				var loSourcesHours = new Dictionary<string, string>();
				 loSourcesHours.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18113)));
				 loSourcesHours.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18130)));
				 mHours = new StringItem(loSourcesHours);
				// Minutes
				var loSourcesMinutes = new Dictionary<string, string>();
				 loSourcesMinutes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18139)));
				 loSourcesMinutes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18164)));
				 mMinutes = new StringItem(loSourcesMinutes);
				// Seconds
				var loSourcesSeconds = new Dictionary<string, string>();
				 loSourcesSeconds.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18181)));
				 loSourcesSeconds.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18206)));
				 mSeconds = new StringItem(loSourcesSeconds);
				// Cancel
				var loSourcesCancel = new Dictionary<string, string>();
				 loSourcesCancel.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18231)));
				 loSourcesCancel.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18248)));
				 mCancel = new StringItem(loSourcesCancel);
				// Yes
				var loSourcesYes = new Dictionary<string, string>();
				 loSourcesYes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18273)));
				 loSourcesYes.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18282)));
				 mYes = new StringItem(loSourcesYes);
				// No
				var loSourcesNo = new Dictionary<string, string>();
				 loSourcesNo.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 // Both keys receive text number 18291, so this item yields the same string
				 // whichever of its two entries StringItem returns.
				 loSourcesNo.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18291)));
				 mNo = new StringItem(loSourcesNo);
				// ErrorGlobal
				var loSourcesErrorGlobal = new Dictionary<string, string>();
				 loSourcesErrorGlobal.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18300)));
				 loSourcesErrorGlobal.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18486)));
				 mErrorGlobal = new StringItem(loSourcesErrorGlobal);
				// ErrorNoScript
				var loSourcesErrorNoScript = new Dictionary<string, string>();
				 loSourcesErrorNoScript.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18696)));
				 loSourcesErrorNoScript.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(18842)));
				 mErrorNoScript = new StringItem(loSourcesErrorNoScript);
				// Error
				var loSourcesError = new Dictionary<string, string>();
				 loSourcesError.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19020)));
				 loSourcesError.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19037)));
				 mError = new StringItem(loSourcesError);
				// Today
				var loSourcesToday = new Dictionary<string, string>();
				 loSourcesToday.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19054)));
				 loSourcesToday.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19071)));
				 mToday = new StringItem(loSourcesToday);
				// CookieConfirm
				var loSourcesCookieConfirm = new Dictionary<string, string>();
				 loSourcesCookieConfirm.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19088)));
				 loSourcesCookieConfirm.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19466)));
				 mCookieConfirm = new StringItem(loSourcesCookieConfirm);
				// SessionExpired
				var loSourcesSessionExpired = new Dictionary<string, string>();
				 loSourcesSessionExpired.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19812)));
				 loSourcesSessionExpired.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(19917)));
				 mSessionExpired = new StringItem(loSourcesSessionExpired);
				// Warning
				var loSourcesWarning = new Dictionary<string, string>();
				 loSourcesWarning.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20022)));
				 loSourcesWarning.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20047)));
				 // Last item of the group; after this assignment every field of GeneralClass is
				 // non-null, which the properties below rely on, since none of them checks for
				 // null.
				 mWarning = new StringItem(loSourcesWarning);
			}

			/// <summary>
			/// No value is cached in the getter; whatever StringItem.ToString returns at the moment
			/// of the read is what the caller receives, and each read repeats the call.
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

			/// <summary>
			/// Error and ErrorGlobal are separate items with their own dictionaries, so editing the
			/// texts of one leaves the other unchanged.
			/// </summary>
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
		/// Public and writable, so assigning another GeneralClass changes what every code path
		/// holding this LanguageClass reads through General from then on.
		/// </summary>
		public GeneralClass General = new GeneralClass();

		// Program interface utilites

		public class FormUtiClass {

			#region FormUtiClass

			/// <summary>
			/// Each field is filled once by the constructor below and only read by its property, as
			/// in GeneralClass.
			/// </summary>
			private StringItem mImageFileFormat;
			private StringItem mImageFileAll;
			private StringItem mFileAll;

			/// <summary>
			/// Same construction pattern as GeneralClass, with three items. The keys again come
			/// from 18001 and 18023, so every item in the document is keyed by the same pair, and a
			/// new item must use that pair to match the rest.
			/// </summary>
			public FormUtiClass()  {

				// ImageFileFormat
				var loSourcesImageFileFormat = new Dictionary<string, string>();
				 // Adding a text here means adding a field, a dictionary block in this constructor
				 // and a property; leaving out the constructor block keeps the field null, and its
				 // property then throws NullReferenceException on read.
				 loSourcesImageFileFormat.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20080)));
				 loSourcesImageFileFormat.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20105)));
				 mImageFileFormat = new StringItem(loSourcesImageFileFormat);
				// ImageFileAll
				var loSourcesImageFileAll = new Dictionary<string, string>();
				 loSourcesImageFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20130)));
				 loSourcesImageFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20171)));
				 mImageFileAll = new StringItem(loSourcesImageFileAll);
				// FileAll
				var loSourcesFileAll = new Dictionary<string, string>();
				 loSourcesFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20228)));
				 loSourcesFileAll.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20269)));
				 mFileAll = new StringItem(loSourcesFileAll);
			}

			public string ImageFileFormat {
				get {
					return mImageFileFormat.ToString();
				}
			}

			public string ImageFileAll {
				get {
					return mImageFileAll.ToString();
				}
			}

			/// <summary>
			/// Reads the third item; like the other getters, it returns a new call's result rather
			/// than a stored string.
			/// </summary>
			public string FileAll {
				get {
					return mFileAll.ToString();
				}
			}
			#endregion
		}
		/// <summary>
		/// Runs after the General initializer because field initializers run in textual order; an
		/// exception thrown while constructing GeneralClass stops LanguageClass construction before
		/// this line is reached.
		/// </summary>
		public FormUtiClass FormUti = new FormUtiClass();

		// Math

		public class MathClass {

			#region MathClass

			/// <summary>
			/// Two items only; both are assigned in the constructor before any property can be
			/// read.
			/// </summary>
			private StringItem mErrorDeriveAnEquation;
			private StringItem mErrorUnableToDeriveComplexExponents;

			/// <summary>
			/// Built exactly as the other groups: one dictionary per item with the shared key pair,
			/// interned texts, then a StringItem.
			/// </summary>
			public MathClass()  {

				// ErrorDeriveAnEquation
				var loSourcesErrorDeriveAnEquation = new Dictionary<string, string>();
				 loSourcesErrorDeriveAnEquation.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20318)));
				 loSourcesErrorDeriveAnEquation.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20391)));
				 mErrorDeriveAnEquation = new StringItem(loSourcesErrorDeriveAnEquation);
				// ErrorUnableToDeriveComplexExponents
				var loSourcesErrorUnableToDeriveComplexExponents = new Dictionary<string, string>();
				 loSourcesErrorUnableToDeriveComplexExponents.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18001), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20480)));
				 loSourcesErrorUnableToDeriveComplexExponents.Add(global::BaseLibNet2020.AddinStream.UncheckDisk(18023), string.Intern(global::BaseLibNet2020.AddinStream.UncheckDisk(20634)));
				 mErrorUnableToDeriveComplexExponents = new StringItem(loSourcesErrorUnableToDeriveComplexExponents);
			}

			/// <summary>
			/// Returns the text of the first item through StringItem.ToString, read fresh on each
			/// access.
			/// </summary>
			public string ErrorDeriveAnEquation {
				get {
					return mErrorDeriveAnEquation.ToString();
				}
			}

			/// <summary>
			/// Returns the text of the second item the same way; its dictionary shares keys with
			/// every other item but holds its own two text numbers.
			/// </summary>
			public string ErrorUnableToDeriveComplexExponents {
				get {
					return mErrorUnableToDeriveComplexExponents.ToString();
				}
			}
			#endregion
		}
		/// <summary>
		/// Inside LanguageClass an unqualified Math names this field, not System.Math, so code
		/// added to this class must write System.Math to reach the framework's math functions; the
		/// field is constructed last of the three.
		/// </summary>
		public MathClass Math = new MathClass();
	}
}
