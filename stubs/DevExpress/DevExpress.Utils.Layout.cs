// Stand-in for the DevExpress WinForms suite: Utils layout events (LayoutAllowEventArgs,
// LayoutUpgradeEventArgs), raised by the stand-in controls when they restore a layout.
using System;

namespace DevExpress.Utils
{
	public partial class LayoutUpgradeEventArgs : EventArgs
	{
		public LayoutUpgradeEventArgs(string previousVersion) { PreviousVersion = previousVersion; }
		public string PreviousVersion { get; }
	}

	public partial class LayoutAllowEventArgs : LayoutUpgradeEventArgs
	{
		public LayoutAllowEventArgs(string previousVersion) : base(previousVersion) { }
		public bool Allow { get; set; } = true;
	}

	public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);
	public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);
}
