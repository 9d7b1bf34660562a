// Stand-in for the DevExpress WinForms suite: XtraBars (BarItem, BarItemLink, BarItemVisibility) and
// XtraBars.Ribbon (RibbonControl with its pages, page groups and item links), built on Windows Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public partial class BarItem : Component
	{
		public string Caption { get; set; }
	}

	public partial class BarItemLink
	{
		string caption;

		public BarItemLink(BarItem item) { Item = item; }

		public BarItem Item { get; }

		/// <summary>The link's own caption, or its item's while it has none.</summary>
		public string Caption
		{
			get { return caption ?? Item.Caption; }
			set { caption = value; }
		}
	}
}

namespace DevExpress.XtraBars.Ribbon
{
	public partial class RibbonPageGroup : Component
	{
		public string Text { get; set; }
		public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
	}

	public partial class RibbonPage : Component
	{
		public string Text { get; set; }
		public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
	}

	public partial class RibbonControl : Control
	{
		public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
	}
}
