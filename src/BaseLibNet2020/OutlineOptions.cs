using System.Collections;
using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class OutlineOptions
	{
		/// <summary>
		/// An enumerator over the attributes.
		/// </summary>
		internal static IEnumerator UncheckDisk(XmlAttributeCollection activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
