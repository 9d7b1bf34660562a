// Stand-in for the maker's DaltaraCommon library: Format.UrlEncode.
using System;

namespace DaltaraCommon
{
	public static partial class Format
	{
		/// <summary>Escapes a text for use as one value of a URL query.</summary>
		public static string UrlEncode(string text) => Uri.EscapeDataString(text ?? "");
	}
}
