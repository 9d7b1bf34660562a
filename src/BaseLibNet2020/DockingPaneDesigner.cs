/*
 * Casts the argument to an XmlAttribute; null passes, and other node types throw.
 */
using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneDesigner
	{
		internal static XmlAttribute UncheckDisk(object activeManager)
		{
			return (XmlAttribute)activeManager;
		}
	}
}
