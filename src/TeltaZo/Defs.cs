using System;
using System.Globalization;

namespace TeltaZo
{
	/// <summary>
	/// Markers for a value that is not set.
	/// </summary>
	public static partial class Defs
	{
		/// <summary>
		/// The not-set marker: int.MinValue as an int, NaN as a double.
		/// </summary>
		public static readonly NullValue Null = new NullValue();

		public struct NullValue
		{
			public static implicit operator int(NullValue value)
			{
				return int.MinValue;
			}

			public static implicit operator double(NullValue value)
			{
				return double.NaN;
			}
		}

		public static bool IsNull(int value)
		{
			return value == Null;
		}

		/// <summary>
		/// The value as a number; defaultValue for null, DBNull or a value that reads as no number.
		/// </summary>
		public static double ToDouble(object value, double defaultValue)
		{
			double result;
			return value is IConvertible && !(value is DBNull) && double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : defaultValue;
		}

		/// <summary>
		/// The value as the nearest whole number; defaultValue when it reads as no number.
		/// </summary>
		public static int ToInt(object value, int defaultValue)
		{
			double number = ToDouble(value, double.NaN);
			return double.IsNaN(number) ? defaultValue : (int)Math.Round(number);
		}

		/// <summary>
		/// The value rounded to the decimals; negative decimals round to tens, hundreds, ...
		/// </summary>
		public static double Round(double value, int decimals, bool awayFromZero)
		{
			MidpointRounding mode = awayFromZero ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven;
			if (decimals >= 0)
				return Math.Round(value, Math.Min(decimals, 15), mode);
			double unit = Math.Pow(10, -decimals);
			return Math.Round(value / unit, mode) * unit;
		}
	}
}
