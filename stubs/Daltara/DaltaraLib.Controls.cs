// Stand-in for the maker's DaltaraLib library: control placement helpers (ParentTop, Client, LocateOnLeft,
// LocateOnTop) and NumberBase, a number held in an object.
using System.Drawing;
using System.Windows.Forms;

namespace DaltaraLib
{
	public static partial class Placement
	{
		/// <summary>The outermost parent of the control; the control itself when it has no parent.</summary>
		public static Control ParentTop(this Control control)
		{
			while (control.Parent != null)
				control = control.Parent;
			return control;
		}

		/// <summary>The control's client area.</summary>
		public static Rectangle Client(this Control control) => control.ClientRectangle;

		/// <summary>Moves the control to the given left edge.</summary>
		public static void LocateOnLeft(this Control control, int left) => control.Left = left;

		/// <summary>Moves the control to the given top edge.</summary>
		public static void LocateOnTop(this Control control, int top) => control.Top = top;
	}
}

namespace DaltaraLib
{
	/// <summary>
	/// A number held in an object, so that its holders change it in place.
	/// </summary>
	public partial class NumberBase
	{
		public double Value { get; set; }
	}
}
