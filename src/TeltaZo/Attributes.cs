using System;

namespace TeltaZo
{
	/// <summary>
	/// Shows a member as a column under the given name; visible false keeps the column but hides it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public partial class VisibleAttribute : Attribute
	{
		public string name;
		public bool visible;

		public VisibleAttribute(string name, bool visible = true)
		{
			this.name = name;
			this.visible = visible;
		}
	}

	/// <summary>
	/// Gives a member (or an enum value) a name, without making it visible.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public partial class NameAttribute : Attribute
	{
		public string name;

		public NameAttribute(string name)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// Names a member for serialization.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property)]
	public partial class SerializeAttribute : Attribute
	{
		public string name;

		public SerializeAttribute(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The name with the member's further serialization settings, which nothing reads.
		/// </summary>
		public SerializeAttribute(string name, params object[] settings)
		{
			this.name = name;
		}
	}

	/// <summary>
	/// Keeps a member out of the bound columns.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public partial class HiddenAttribute : Attribute
	{
	}

	/// <summary>
	/// Scales a number for display by the factor that a list's vScale table gives for unitType;
	/// with no table or no entry for it the value shows as stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public partial class ScaleAttribute : Attribute
	{
		public object unitType;

		public ScaleAttribute(object unitType)
		{
			this.unitType = unitType;
		}
	}
}
