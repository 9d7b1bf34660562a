using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class ConditionResolver
	{
		/// <summary>
		/// New writer settings with the defaults.
		/// </summary>
		internal static XmlWriterSettings UncheckDisk()
		{
			return new XmlWriterSettings();
		}
	}
}
