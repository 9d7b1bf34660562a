// Stand-in for the maker's SirioBase library: SirioUti.BuilderQuery (text localization).
namespace SirioBase
{
	public static partial class SirioUti
	{
		/// <summary>
		/// The text localized under the prefix. This stand-in holds no translation table, so every
		/// text (null included) comes back as it is, whatever the flags ask.
		/// </summary>
		public static string BuilderQuery(string text, bool translate, bool keepIfMissing, string prefix)
		{
			return text;
		}
	}
}
