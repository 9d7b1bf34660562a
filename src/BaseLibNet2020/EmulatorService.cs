namespace BaseLibNet2020
{
	internal sealed class EmulatorService
	{
		/// <summary>
		/// True when both are the same link (or both null).
		/// </summary>
		internal static bool UncheckDisk(PaneStream activeManager, PaneStream nameHeader)
		{
			return activeManager == nameHeader;
		}
	}
}
