// Stand-in for the DevExpress WinForms suite: XtraTab.XtraTabControl, XtraTabPage and their page
// collection, built on the Windows Forms TabControl and TabPage.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab {
	public partial class XtraTabControl : TabControl {
		readonly XtraTabPageCollection pages;

		public XtraTabControl() {
			pages = new XtraTabPageCollection(this);
			LookAndFeel = new UserLookAndFeel();
		}

		public new XtraTabPageCollection TabPages { get { return pages; } }

		public int SelectedTabPageIndex {
			get { return SelectedIndex; }
			set { SelectedIndex = value; }
		}

		public UserLookAndFeel LookAndFeel { get; private set; }
		public BorderStyles BorderStyle { get; set; }
		public BorderStyles BorderStylePage { get; set; }
		public DefaultBoolean ShowHeaderFocus { get; set; }
	}

	public partial class XtraTabPage : TabPage {
	}

	/// <summary>The control's pages, kept in the underlying TabControl's page list.</summary>
	public partial class XtraTabPageCollection : IEnumerable<XtraTabPage> {
		readonly XtraTabControl owner;

		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

		public IEnumerator<XtraTabPage> GetEnumerator() {
			foreach (TabPage page in ((TabControl)owner).TabPages)
				if (page is XtraTabPage)
					yield return (XtraTabPage)page;
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		public int Count => ((TabControl)owner).TabPages.Count;

		public XtraTabPage this[int index] => (XtraTabPage)((TabControl)owner).TabPages[index];

		/// <summary>Adds a new page with the text and returns it.</summary>
		public XtraTabPage Add(string text) {
			XtraTabPage page = new XtraTabPage { Text = text };
			((TabControl)owner).TabPages.Add(page);
			return page;
		}
	}
}
