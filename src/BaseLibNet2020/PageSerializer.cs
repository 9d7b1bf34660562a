using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class PageSerializer
	{
		/// <summary>
		/// Loads the document from the text; text that is not well-formed XML throws.
		/// </summary>
		internal static void UncheckDisk(XmlDocument activeManager, string nameHeader)
		{
			activeManager.LoadXml(nameHeader);
		}
	}
}
