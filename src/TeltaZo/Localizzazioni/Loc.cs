using TeltaZo.Resources;

namespace TeltaZo.Localizzazioni
{
	/// <summary>
	/// Holds the application's text groups.
	/// </summary>
	public static class Loc
	{
		/// <summary>
		/// The text groups given to Init; null until then.
		/// </summary>
		public static LanguageClass Strings;

		public static void Init(LanguageClass strings)
		{
			Strings = strings;
		}
	}
}
