using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class Activity
	{
		/// <summary>
		/// The assembly of this library, whichever assembly calls.
		/// </summary>
		internal static Assembly UncheckDisk()
		{
			return Assembly.GetExecutingAssembly();
		}
	}
}
