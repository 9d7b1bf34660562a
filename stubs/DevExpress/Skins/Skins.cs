// Stand-in for the DevExpress WinForms suite: Skins.Skin, SkinElement, SkinColor and TabSkins;
// the skin is a plain palette of system colours for drawing with GDI+.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
	public partial class SkinColor
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	public partial class SkinElement
	{
		public SkinElement(string elementName)
		{
			ElementName = elementName;
			Color = new SkinColor();
		}

		public string ElementName { get; }
		public SkinColor Color { get; }
	}

	/// <summary>
	/// Elements by name; a name the skin does not hold gives null.
	/// </summary>
	public partial class Skin
	{
		readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

		public SkinElement this[string elementName]
		{
			get
			{
				SkinElement element;
				return elements.TryGetValue(elementName, out element) ? element : null;
			}
		}

		internal void Add(SkinElement element)
		{
			elements[element.ElementName] = element;
			element.Skin = this;
		}
	}

	public partial class TabSkins
	{
		public const string SkinTabHeaderLine = "TabHeaderLine";

		static readonly Dictionary<UserLookAndFeel, Skin> skins = new Dictionary<UserLookAndFeel, Skin>();

		/// <summary>
		/// The tab skin of a look and feel, made once per look and feel.
		/// </summary>
		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			lock (skins) {
				Skin skin;
				if (!skins.TryGetValue(lookAndFeel, out skin)) {
					skin = new Skin();
					SkinElement headerLine = new SkinElement(SkinTabHeaderLine);
					headerLine.Color.BackColor = SystemColors.ControlLight;
					headerLine.Color.ForeColor = SystemColors.ControlText;
					skin.Add(headerLine);
					skins.Add(lookAndFeel, skin);
				}
				return skin;
			}
		}
	}
}
