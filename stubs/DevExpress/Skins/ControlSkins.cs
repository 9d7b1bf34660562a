// Stand-in for the DevExpress WinForms suite: Skins.CommonSkins, EditorsSkins, RibbonSkins and
// NavPaneSkins, and Skin.TranslateColor; like the tab skin, each is a plain palette of system
// colours for drawing with GDI+.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
	public partial class Skin
	{
		/// <summary>
		/// The skin's colour for a system colour; the plain palette's colours are the system
		/// colours, so a system colour gives its current value and another colour stays.
		/// </summary>
		public Color TranslateColor(Color color)
		{
			return color.IsSystemColor ? Color.FromArgb(color.ToArgb()) : color;
		}

		/// <summary>
		/// The skin of a look and feel from a cache, made once per look and feel with one element
		/// for each (name, back colour, fore colour).
		/// </summary>
		internal static Skin Get(Dictionary<UserLookAndFeel, Skin> cache, UserLookAndFeel lookAndFeel, params (string, Color, Color)[] elements)
		{
			lock (cache) {
				Skin skin;
				if (!cache.TryGetValue(lookAndFeel, out skin)) {
					skin = new Skin();
					foreach ((string name, Color back, Color fore) in elements) {
						SkinElement element = new SkinElement(name);
						element.Color.BackColor = back;
						element.Color.ForeColor = fore;
						skin.Add(element);
					}
					cache.Add(lookAndFeel, skin);
				}
				return skin;
			}
		}
	}

	public partial class CommonSkins
	{
		static readonly Dictionary<UserLookAndFeel, Skin> skins = new Dictionary<UserLookAndFeel, Skin>();

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return Skin.Get(skins, lookAndFeel);
		}
	}

	public partial class EditorsSkins
	{
		public const string SkinTrackBarTrack = "TrackBarTrack";

		static readonly Dictionary<UserLookAndFeel, Skin> skins = new Dictionary<UserLookAndFeel, Skin>();

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return Skin.Get(skins, lookAndFeel, (SkinTrackBarTrack, SystemColors.Window, SystemColors.ControlDark));
		}
	}

	public partial class RibbonSkins
	{
		public const string SkinTabPanel = "TabPanel";
		public const string SkinTabPanelGroupCaption = "TabPanelGroupCaption";

		static readonly Dictionary<UserLookAndFeel, Skin> skins = new Dictionary<UserLookAndFeel, Skin>();

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return Skin.Get(skins, lookAndFeel, (SkinTabPanel, SystemColors.Control, SystemColors.ControlDark),
				(SkinTabPanelGroupCaption, SystemColors.Control, SystemColors.ControlText));
		}
	}

	public partial class NavPaneSkins
	{
		public const string SkinCaption = "Caption";

		static readonly Dictionary<UserLookAndFeel, Skin> skins = new Dictionary<UserLookAndFeel, Skin>();

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return Skin.Get(skins, lookAndFeel, (SkinCaption, SystemColors.ControlDark, SystemColors.ControlLightLight));
		}
	}
}
