using System.ComponentModel;
using System.Windows.Forms;

namespace TeltaZo
{
	public static class DraftHelper
	{
		/// <summary>
		/// True while a designer hosts the control or one of its parents, or while the
		/// process runs as a designer.
		/// </summary>
		public static bool IsInDesignMode(Control control)
		{
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
			for (Control c = control; c != null; c = c.Parent)
				if (c.Site != null && c.Site.DesignMode) return true;
			return false;
		}
	}
}
