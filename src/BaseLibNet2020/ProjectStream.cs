using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class ProjectStream
	{
		/// <summary>
		/// The property's value on the object; a null property throws.
		/// </summary>
		internal static object UncheckDisk(PropertyInfo activeManager, object nameHeader, object[] messageToken)
		{
			return activeManager.GetValue(nameHeader, messageToken);
		}
	}
}
