using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace TeltaZo
{
	/// <summary>
	/// Turns values into the texts and objects that web requests use and return.
	/// </summary>
	public static class WebConvert
	{
		/// <summary>
		/// The number in invariant digits.
		/// </summary>
		public static string Convert(this int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The member's Name attribute, or its identifier when it has none; lower case when asked.
		/// </summary>
		public static string Convert(this Enum value, bool lowerCase)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			NameAttribute attribute = field == null ? null : field.GetCustomAttribute<NameAttribute>();
			string name = attribute == null ? value.ToString() : attribute.name;
			return lowerCase ? name.ToLowerInvariant() : name;
		}

		/// <summary>
		/// The colour as 0xRRGGBB.
		/// </summary>
		public static string ToHex(this Color color)
		{
			return "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
		}

		/// <summary>
		/// The picture the stream holds, copied so that it outlives the stream.
		/// </summary>
		public static Image Convert(this MemoryStream stream)
		{
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}
	}
}
