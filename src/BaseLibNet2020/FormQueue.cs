using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class FormQueue
	{
		/// <summary>
		/// The node's attributes; null for a node that is not an element.
		/// </summary>
		internal static XmlAttributeCollection UncheckDisk(XmlNode activeManager)
		{
			return activeManager.Attributes;
		}
	}
}
