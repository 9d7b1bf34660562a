using System.Reflection;

namespace TeltaZo
{
	public interface ICloneable<T>
	{
		T Clone();
	}

	/// <summary>
	/// Marks an attribute whose member's value is scaled by a unit.
	/// </summary>
	public interface IScaleAttribute
	{
	}

	public static partial class CloneExtensions
	{
		/// <summary>
		/// Copies every instance field (public or not, inherited ones too) of source into target,
		/// which must be of the same type or a derived one.
		/// </summary>
		public static void CopyProperties<T>(this T source, T target)
		{
			for (System.Type type = source.GetType(); type != null; type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					field.SetValue(target, field.GetValue(source));
		}
	}
}
