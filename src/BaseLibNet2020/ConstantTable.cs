namespace BaseLibNet2020
{
	/// <summary>
	/// ConfigStream's table of constants under another name.
	/// </summary>
	internal sealed class ConstantTable
	{
		/// <summary>
		/// The constant at the offset as an int; an offset not in the table throws.
		/// </summary>
		internal static int Get(int activeManager)
		{
			return ConfigStream.UncheckDisk(activeManager);
		}
	}
}
