using System;
using System.Collections.Generic;

namespace TeltaZo {

	/// <summary>
	/// Scales and decimals of units of measure, from a table of scales keyed by unit (or editor) name.
	/// </summary>
	public static class UnitUtils {

		/// <summary>Decimals of a unit that has no scale: its value has no dimension to show.</summary>
		public const int NoDim = -1;

		/// <summary>The scale of the unit: the entry whose key reads as unitType (any case), else 1.</summary>
		public static double ParseValue(string unitType, Dictionary<object, double> scales) {
			double s;
			return TryScale(unitType, scales, out s) ? s : 1.0;
		}

		/// <summary>
		/// The decimals that show one step of the scaled unit, those of its scale: 0.001 gives 3,
		/// 2.5 gives 1, 1000 gives 0, at most 6. A scale given under the editor's own name wins over
		/// its unit's; with neither, NoDim when noDimIfUnknown, else 0.
		/// </summary>
		public static int GetDecimals(string name, string unitType, Dictionary<object, double> scales, bool noDimIfUnknown) {
			double s;
			if (!TryScale(name, scales, out s) && !TryScale(unitType, scales, out s))
				return noDimIfUnknown ? NoDim : 0;
			decimal d = (decimal)Math.Round(Math.Abs(s), 6) / 1.000000000000000000000000000000000m;
			return (decimal.GetBits(d)[3] >> 16) & 0xFF;
		}

		public static bool IsNoDim(int decimals) {
			return decimals < 0;
		}

		static bool TryScale(string key, Dictionary<object, double> scales, out double s) {
			s = 1.0;
			if (string.IsNullOrEmpty(key) || scales == null) return false;
			foreach (KeyValuePair<object, double> el in scales)
				if (el.Key != null && string.Equals(el.Key.ToString(), key, StringComparison.OrdinalIgnoreCase)) {
					s = el.Value;
					return true;
				}
			return false;
		}
	}
}
