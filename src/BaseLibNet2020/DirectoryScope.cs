namespace BaseLibNet2020
{
	internal sealed class DirectoryScope
	{
		/// <summary>
		/// Readonly and never assigned, so it is null: no link.
		/// </summary>
		internal static readonly PaneStream activeManager;
	}
}
