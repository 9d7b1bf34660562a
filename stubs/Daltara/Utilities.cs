// Stand-in for the maker's Utilities library: NumberHelper.NumberDecimalPoint.
using System.Globalization;

namespace Utilities
{
	public static partial class NumberHelper
	{
		/// <summary>Number format with "." as decimal point and no group separator, whatever the current culture.</summary>
		public static readonly NumberFormatInfo NumberDecimalPoint = new NumberFormatInfo { NumberDecimalSeparator = ".", NumberGroupSeparator = "" };
	}
}
