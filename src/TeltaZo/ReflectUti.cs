using System.Collections.Generic;
using System.Linq;

namespace TeltaZo
{
	/// <summary>
	/// Reflection and collection helpers.
	/// </summary>
	public static partial class ReflectUti
	{
		/// <summary>
		/// A copy of the items, taken at once, so the source can change while the copy is walked.
		/// </summary>
		public static List<T> Secure<T>(IEnumerable<T> items)
		{
			return items.ToList();
		}
	}
}
