using System.Linq;

namespace TeltaZo {
	public static partial class MathUti {
		/// <summary>
		/// The largest of the values; none given throws.
		/// </summary>
		public static int Max(params int[] values) {
			return values.Max();
		}
	}
}
