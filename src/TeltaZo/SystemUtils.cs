using System.ComponentModel;
using System.Windows.Forms;

namespace TeltaZo {

	/// <summary>Facts about where the library runs.</summary>
	public static class SystemUtils {

		/// <summary>
		/// Whether the control (or one of its parents) is sited in a designer, or the process is
		/// a designer's.
		/// </summary>
		public static bool InVisualStudioDesigner(Control control) {
			for (Control c = control; c != null; c = c.Parent)
				if (c.Site != null && c.Site.DesignMode) return true;
			return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		}
	}
}
