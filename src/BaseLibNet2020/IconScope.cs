using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class IconScope
	{
		/// <summary>
		/// Direct cast; throws if the object is not an XmlNode.
		/// </summary>
		internal static XmlNode UncheckDisk(object activeManager)
		{
			return (XmlNode)activeManager;
		}
	}
}
