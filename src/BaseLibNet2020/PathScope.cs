using SirioBase;

namespace BaseLibNet2020
{
	internal sealed class PathScope
	{
		/// <summary>
		/// The text localized when asked, or as it is; a text with no translation comes back as it is.
		/// </summary>
		internal static string UncheckDisk(string activeManager, bool nameHeader)
		{
			return SirioUti.BuilderQuery(activeManager, nameHeader, true, DialogLayout.activeManager);
		}
	}
}
