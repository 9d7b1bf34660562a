// Stand-in for the DevExpress WinForms suite: XtraVerticalGrid.PropertyGridControl, built on Windows
// Forms; its layout (the width of the row headers) is saved to and restored from a stream as XML.
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
	public partial class PropertyGridControl : Control
	{
		public int RowHeaderWidth { get; set; } = 100;

		public event LayoutAllowEventHandler BeforeLoadLayout;

		public void SaveLayoutToStream(Stream stream)
		{
			var writer = new StreamWriter(stream);
			writer.Write(new XElement("PropertyGrid", new XAttribute("RowHeaderWidth", RowHeaderWidth)).ToString());
			writer.Flush();
		}

		/// <summary>BeforeLoadLayout may refuse the layout; otherwise the saved width comes back.</summary>
		public void RestoreLayoutFromStream(Stream stream)
		{
			var root = XElement.Load(new StreamReader(stream));
			var allow = new LayoutAllowEventArgs(string.Empty);
			BeforeLoadLayout?.Invoke(this, allow);
			if (allow.Allow) RowHeaderWidth = (int)root.Attribute("RowHeaderWidth");
		}
	}
}
