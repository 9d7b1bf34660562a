using System;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace TeltaZo
{
	/// <summary>
	/// Writes the fields of an object that are marked [Serialize] to an XML file, and reads them
	/// back. The file's root element holds one element named as the object's class is marked,
	/// with one element per field under the field's serialize name; a null field is left out.
	/// </summary>
	public static class SerializeXmlReader
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void WriteToFile(string file, string root, object obj, bool indent, bool omitXmlDeclaration)
		{
			XElement element = new XElement(NameOf(obj.GetType()));
			foreach (FieldInfo field in obj.GetType().GetFields(flags))
			{
				SerializeAttribute serialize = field.GetCustomAttribute<SerializeAttribute>();
				object value = field.GetValue(obj);
				if (serialize != null && value != null)
					element.Add(new XElement(serialize.name, Convert.ToString(value, CultureInfo.InvariantCulture)));
			}
			using (XmlWriter writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = indent, OmitXmlDeclaration = omitXmlDeclaration }))
				new XElement(root, element).WriteTo(writer);
		}

		/// <summary>
		/// A new T with the fields that the file holds; null when the file has another root or
		/// no element for T.
		/// </summary>
		public static T ReadFromFile<T>(string file, string root) where T : class, new()
		{
			XElement element = XDocument.Load(file).Element(root)?.Element(NameOf(typeof(T)));
			if (element == null)
				return null;
			T obj = new T();
			foreach (FieldInfo field in typeof(T).GetFields(flags))
			{
				SerializeAttribute serialize = field.GetCustomAttribute<SerializeAttribute>();
				XElement value = serialize == null ? null : element.Element(serialize.name);
				if (value != null)
					field.SetValue(obj, Convert.ChangeType(value.Value, field.FieldType, CultureInfo.InvariantCulture));
			}
			return obj;
		}

		static string NameOf(Type type)
		{
			return type.GetCustomAttribute<SerializeAttribute>()?.name ?? type.Name;
		}
	}
}
