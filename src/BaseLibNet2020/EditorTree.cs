using System.Xml;

namespace BaseLibNet2020
{
	internal sealed class EditorTree
	{
		/// <summary>
		/// The text the writer writes for a line break; null throws.
		/// </summary>
		internal static void UncheckDisk(XmlWriterSettings activeManager, string nameHeader)
		{
			activeManager.NewLineChars = nameHeader;
		}
	}
}
