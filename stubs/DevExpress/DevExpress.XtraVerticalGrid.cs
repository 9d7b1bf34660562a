// Stand-in for the DevExpress WinForms suite: XtraVerticalGrid.PropertyGridControl, built on Windows
// Forms; its layout is saved to and restored from a stream as XML, which holds nothing yet.
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
	public partial class PropertyGridControl : Control
	{
		public event LayoutAllowEventHandler BeforeLoadLayout;

		public void SaveLayoutToStream(Stream stream)
		{
			var writer = new StreamWriter(stream);
			writer.Write(new XElement("PropertyGrid").ToString());
			writer.Flush();
		}

		/// <summary>Reads the layout and lets BeforeLoadLayout see it.</summary>
		public void RestoreLayoutFromStream(Stream stream)
		{
			XElement.Load(new StreamReader(stream));
			var allow = new LayoutAllowEventArgs(string.Empty);
			BeforeLoadLayout?.Invoke(this, allow);
		}
	}
}
