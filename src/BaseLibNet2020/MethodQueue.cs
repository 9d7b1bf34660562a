using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class MethodQueue
	{
		/// <summary>
		/// The node's qualified name.
		/// </summary>
		internal static string UncheckDisk(XmlNode activeManager)
		{
			return activeManager.Name;
		}
	}
}
