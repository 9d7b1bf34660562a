using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class ServerSettings
	{
		/// <summary>
		/// The assembly's full display name; a null assembly throws.
		/// </summary>
		internal static string UncheckDisk(Assembly activeManager)
		{
			return activeManager.FullName;
		}
	}
}
