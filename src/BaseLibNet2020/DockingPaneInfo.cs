using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class DockingPaneInfo
	{
		/// <summary>
		/// Writes an attribute with its value on the open element.
		/// </summary>
		internal static void UncheckDisk(XmlWriter activeManager, string nameHeader, string messageToken)
		{
			activeManager.WriteAttributeString(nameHeader, messageToken);
		}
	}
}
