namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Marks a method that runs once when the library is loaded; net48 lacks this attribute, and
	/// the compiler accepts it declared here.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}
