using System.Collections.Generic;

namespace BaseLibNet2020
{
	/// <summary>
	/// The library's numeric constants by offset. No data for them is in the repository: each value
	/// is worked out from the one call site that reads it (see the comment on its line). Groups are
	/// by reading file, in offset order; a file that comes into the build appends its group.
	/// </summary>
	internal sealed class ConfigStream
	{
		private static readonly Dictionary<int, double> table = new Dictionary<int, double>
		{
			// BaseLibNet2020/BaseLibNet2020.cs
			{ 324, 20 },	// BindingFlags Instance | Public: the key property read by GetKey
			{ 328, 0 },	// ListChangedType.Reset: Reset(dictionary) reloads the whole list
			{ 332, 0 },	// index of that Reset notice
			{ 336, 0 },	// false: Remove refused
			{ 340, -1 },	// Add(object) of a value that is not T: no index, as in BindingList
			{ 344, 1 },	// Count - 1: index of the item just added
			{ 348, 0 },	// false: AddNew(genEvents) quiet, since AddNew() raises the add itself
			{ 352, 1 },	// Count - 1: index of the item just added
			{ 356, 0 },	// false: base constructor skips Init, the constructor calls it after setup
			{ 11188, 1 },	// true: WhereEventArgs.accept, an item is listed unless OnWhere clears it
		};

		/// <summary>
		/// The constant at the offset as an int; an offset not in the table throws.
		/// </summary>
		internal static int UncheckDisk(int activeManager)
		{
			return (int)table[activeManager];
		}

		/// <summary>
		/// The constant at the offset as a float; an offset not in the table throws.
		/// </summary>
		internal static float ua(int activeManager)
		{
			return (float)table[activeManager];
		}

		/// <summary>
		/// The constant at the offset as a double; an offset not in the table throws.
		/// </summary>
		internal static double ub(int activeManager)
		{
			return table[activeManager];
		}
	}
}
