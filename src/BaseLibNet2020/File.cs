namespace BaseLibNet2020
{
	internal sealed class File
	{
		/// <summary>
		/// Whether the current user is an administrator.
		/// </summary>
		internal static bool UncheckDisk()
		{
			return TeltaZo.App.isAdministrator;
		}
	}
}
