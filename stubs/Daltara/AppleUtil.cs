// Stand-in for the maker's AppleUtil library: UnitsUti (unit scale tables) and NumberUti (the
// "not given" marker and decimals under a scale), UtilUti (empty markers, translation) and
// NotVisibleAttribute.
using System;
using System.Collections.Generic;

namespace AppleUtil
{
	public static partial class UnitsUti
	{
		/// <summary>
		/// The factor the table gives the unit; 1 with no unit, no table or no entry.
		/// </summary>
		public static double scale(object unit, Dictionary<object, double> vScale)
		{
			return unit != null && vScale != null && vScale.TryGetValue(unit, out double factor) ? factor : 1d;
		}
	}

	public static partial class NumberUti
	{
		/// <summary>
		/// True for Int32.MaxValue, the marker of a count that is not given.
		/// </summary>
		public static bool isNull(int value)
		{
			return value == int.MaxValue;
		}

		/// <summary>
		/// The decimals a value needs once multiplied by scale: each power of ten the scale
		/// enlarges by takes one decimal away (1000 turns 3 decimals into 0) and each it shrinks by
		/// adds one. With atLeastZero the result is never negative.
		/// </summary>
		public static int countDecimals(int decimals, double scale, bool atLeastZero)
		{
			int result = decimals - (int)Math.Round(Math.Log10(scale));
			return atLeastZero ? Math.Max(0, result) : result;
		}
	}
}

namespace AppleUtil
{
	public static partial class UtilUti
	{
		/// <summary>
		/// True for a null or empty text.
		/// </summary>
		public static bool emptyString(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// True for Int32.MaxValue, the marker of a number that is not given.
		/// </summary>
		public static bool emptyString(int value)
		{
			return value == int.MaxValue;
		}

		/// <summary>
		/// True for NaN, the marker of a bound that is not given.
		/// </summary>
		public static bool emptyString(double value)
		{
			return double.IsNaN(value);
		}

		/// <summary>
		/// The text in the current language. This stand-in holds no translation table, so the text
		/// comes back as it is.
		/// </summary>
		public static string translate(string text)
		{
			return text;
		}
	}

	/// <summary>
	/// Keeps a type or member out of generated editors and grid columns.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
	public partial class NotVisibleAttribute : Attribute
	{
	}
}
