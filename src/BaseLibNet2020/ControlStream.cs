namespace BaseLibNet2020
{
	internal sealed class ControlStream
	{
		/// <summary>
		/// The two texts joined; a null counts as empty.
		/// </summary>
		internal static string UncheckDisk(string activeManager, string nameHeader)
		{
			return string.Concat(activeManager, nameHeader);
		}
	}
}
