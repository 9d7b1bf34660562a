using System;

namespace TeltaZo {
	public static partial class MathUti {
		/// <summary>
		/// The value clamped into min..max.
		/// </summary>
		public static T Range<T>(T value, T min, T max) where T : IComparable<T> {
			if (value.CompareTo(min) < 0)
				return min;
			return value.CompareTo(max) > 0 ? max : value;
		}
	}
}
