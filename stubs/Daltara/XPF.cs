// Stand-in for the maker's XPF serialization library: IgnoreSerializationAttribute.
using System;

namespace XPF
{
	/// <summary>
	/// Marks a member that is not stored or loaded.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public partial class IgnoreSerializationAttribute : Attribute
	{
	}
}
