using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class PageConverter
	{
		/// <summary>
		/// Closes the innermost open element.
		/// </summary>
		internal static void UncheckDisk(XmlWriter activeManager)
		{
			activeManager.WriteEndElement();
		}
	}
}
