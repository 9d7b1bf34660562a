using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class PluginEventArgs
	{
		/// <summary>
		/// The document's first node; null when it has none.
		/// </summary>
		internal static XmlNode UncheckDisk(XmlDocument activeManager)
		{
			return activeManager.FirstChild;
		}
	}
}
