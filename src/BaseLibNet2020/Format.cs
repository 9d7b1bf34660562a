using SirioBase;

namespace BaseLibNet2020
{
	internal sealed class Format
	{
		/// <summary>
		/// The text localized under the prefix; a text with no translation comes back as it is.
		/// </summary>
		internal static string UncheckDisk(string activeManager, bool nameHeader, bool messageToken, string nodeHeader)
		{
			return SirioUti.BuilderQuery(activeManager, nameHeader, messageToken, nodeHeader);
		}
	}
}
