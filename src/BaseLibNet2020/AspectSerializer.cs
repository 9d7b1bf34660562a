using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class AspectSerializer
	{
		/// <summary>
		/// Whether the writer leaves out the XML declaration.
		/// </summary>
		internal static void UncheckDisk(XmlWriterSettings activeManager, bool nameHeader)
		{
			activeManager.OmitXmlDeclaration = nameHeader;
		}
	}
}
