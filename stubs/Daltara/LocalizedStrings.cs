// Stand-in for the maker's LocalizedStrings library: StringItem, one text in several languages.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LocalizedStrings
{
	public partial class StringItem
	{
		/// <summary>
		/// The language key the texts are read in; by default the two-letter name of the current UI culture.
		/// </summary>
		public static string Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

		private readonly Dictionary<string, string> _texts;

		public StringItem(Dictionary<string, string> texts)
		{
			_texts = texts;
		}

		/// <summary>
		/// The text in Language; the first text when the table has none in that language, "" when it is empty.
		/// </summary>
		public override string ToString()
		{
			return _texts.TryGetValue(Language, out string text) ? text : _texts.Values.FirstOrDefault() ?? "";
		}
	}
}
