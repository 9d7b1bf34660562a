namespace BaseLibNet2020
{
	internal sealed class AssemblyList
	{
		/// <summary>
		/// Concatenates the string with the text of the object; a null on either side counts as empty.
		/// </summary>
		internal static string UncheckDisk(string activeManager, object nameHeader)
		{
			return string.Concat(activeManager, nameHeader);
		}
	}
}
