using System.Reflection;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ComponentManager
	{
		/// <summary>
		/// The field's or property's value on the object.
		/// </summary>
		internal static object UncheckDisk(MemberInfo activeManager, object nameHeader)
		{
			return activeManager.GetValue(nameHeader);
		}
	}
}
