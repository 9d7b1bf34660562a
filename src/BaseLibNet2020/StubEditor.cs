using System.Collections;
using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class StubEditor
	{
		/// <summary>
		/// An enumerator over the nodes.
		/// </summary>
		internal static IEnumerator UncheckDisk(XmlNodeList activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
