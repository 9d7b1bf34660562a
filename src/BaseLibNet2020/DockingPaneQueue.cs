namespace BaseLibNet2020
{
	internal sealed class DockingPaneQueue
	{
		/// <summary>
		/// True when a value is set.
		/// </summary>
		internal static bool UncheckDisk(ref int? activeManager)
		{
			return activeManager.HasValue;
		}
	}
}
