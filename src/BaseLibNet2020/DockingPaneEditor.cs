using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneEditor
	{
		/// <summary>
		/// Whether the writer indents elements.
		/// </summary>
		internal static void UncheckDisk(XmlWriterSettings activeManager, bool nameHeader)
		{
			activeManager.Indent = nameHeader;
		}
	}
}
