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
	}
}
