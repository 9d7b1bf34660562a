// Stand-in for the library's hidden strings. They are not decoded and no plain text is put in their
// place: UncheckDisk(id) returns "s" + id, a text made from the id alone (a valid name in XML and
// code, with no format braces). Behaviour that needs a hidden string's real text does not work with it.
namespace BaseLibNet2020
{
	internal sealed class AddinStream
	{
		/// <summary>
		/// The stand-in text "s" + id for the hidden string with that id; never null.
		/// </summary>
		internal static string UncheckDisk(int activeManager)
		{
			return "s" + activeManager;
		}
	}
}
