namespace BaseLibNet2020
{
	internal sealed class AddinOptions
	{
		/// <summary>
		/// Registers the application that the maker's libraries show their waits and messages through; a later registration replaces it.
		/// </summary>
		internal static void UncheckDisk(ApplicationManager.ApplicationBase activeManager)
		{
			ApplicationManager.ApplicationBase.Current = activeManager;
		}
	}
}
