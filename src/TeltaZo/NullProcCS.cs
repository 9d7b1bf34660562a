namespace TeltaZo {
	/// <summary>
	/// Empty and blank tests for texts that may be null, used by the grid and layout helpers.
	/// </summary>
	public static class NullProcCS {
		public const string EmptyString = "";

		/// <summary>True for null and "".</summary>
		public static bool IsEmpty(this string value) {
			return string.IsNullOrEmpty(value);
		}

		/// <summary>True for null, "" and text of white space only.</summary>
		public static bool IsBlank(this string value) {
			return string.IsNullOrWhiteSpace(value);
		}
	}
}
