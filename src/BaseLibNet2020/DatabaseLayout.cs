using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class DatabaseLayout
	{
		/// <summary>
		/// Sets the object's properties from the resources stored under its name; a name with no resources changes nothing.
		/// </summary>
		internal static void UncheckDisk(ComponentResourceManager activeManager, object nameHeader, string messageToken)
		{
			activeManager.ApplyResources(nameHeader, messageToken);
		}
	}
}
