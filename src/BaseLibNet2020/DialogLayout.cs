namespace BaseLibNet2020
{
	internal sealed class DialogLayout
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly string activeManager;
	}
}
