using System.Text;
using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class DiskConverter
	{
		/// <summary>
		/// A writer appending to the builder with the settings.
		/// </summary>
		internal static XmlWriter UncheckDisk(StringBuilder activeManager, XmlWriterSettings nameHeader)
		{
			return XmlWriter.Create(activeManager, nameHeader);
		}
	}
}
