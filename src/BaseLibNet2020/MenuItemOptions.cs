using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class MenuItemOptions
	{
		/// <summary>
		/// The node's children; empty, never null.
		/// </summary>
		internal static XmlNodeList UncheckDisk(XmlNode activeManager)
		{
			return activeManager.ChildNodes;
		}
	}
}
