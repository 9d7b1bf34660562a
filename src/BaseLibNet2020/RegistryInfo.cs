using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class RegistryInfo
	{
		/// <summary>
		/// The attribute's value.
		/// </summary>
		internal static string UncheckDisk(XmlAttribute activeManager)
		{
			return activeManager.Value;
		}
	}
}
