namespace BaseLibNet2020
{
	internal sealed class PartitionInvoker
	{
		/// <summary>
		/// Readonly and never assigned, so it is null: a property read with it takes no index.
		/// </summary>
		internal static readonly object[] activeManager;
	}
}
