using System;
using System.Collections;
using System.Collections.Generic;

namespace TeltaZo
{
	public static partial class ConvertUtil
	{
		/// <summary>
		/// The element type of an array or a generic list type; object for a non-generic list, null
		/// for a type that is no list.
		/// </summary>
		public static Type GetElementType(Type type)
		{
			if (type.IsArray)
				return type.GetElementType();
			foreach (var i in type.GetInterfaces())
				if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
					return i.GetGenericArguments()[0];
			return typeof(IList).IsAssignableFrom(type) ? typeof(object) : null;
		}

		public static bool NullOrEmpty(this string s)
		{
			return string.IsNullOrEmpty(s);
		}

		/// <summary>
		/// Multiplies a number by the factor that vScale holds for the attribute's unitType (divides
		/// with reverse), keeping its type. Null, non-numbers, and a missing attribute, table or entry
		/// give the value unchanged.
		/// </summary>
		public static object Scale(this object value, ScaleAttribute attr, Dictionary<object, double> vScale, bool reverse)
		{
			double factor;
			if (value == null || attr == null || vScale == null || attr.unitType == null || !vScale.TryGetValue(attr.unitType, out factor))
				return value;
			var code = Type.GetTypeCode(value.GetType());
			if (code < TypeCode.SByte || code > TypeCode.Decimal)
				return value;
			var d = Convert.ToDouble(value);
			return Convert.ChangeType(reverse ? d / factor : d * factor, value.GetType());
		}
	}
}
