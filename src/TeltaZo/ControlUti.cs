using System.Collections.Generic;
using System.Windows.Forms;

namespace TeltaZo {
	/// <summary>
	/// Walks the controls held by a parent.
	/// </summary>
	public static partial class ControlUti {
		/// <summary>
		/// The controls of type T held by the parent, in their order, each followed by those it
		/// holds when recursive.
		/// </summary>
		public static IEnumerable<T> EnumControls<T>(Control parent, bool recursive) where T : Control {
			foreach (Control control in parent.Controls) {
				if (control is T)
					yield return (T)control;
				if (recursive)
					foreach (T inner in EnumControls<T>(control, true))
						yield return inner;
			}
		}

		/// <summary>
		/// Every control of type T held by the parent, at any depth.
		/// </summary>
		public static IEnumerable<T> ControlsOfType<T>(Control parent) where T : Control {
			return EnumControls<T>(parent, true);
		}
	}
}
