// Stand-in for the DevExpress WinForms suite: members added for the library's message and dialog
// forms: XtraForm.Appearance and LookAndFeel, UserLookAndFeel.SkinName, AppearanceOptions.UseFont,
// RepositoryItemCheckEdit.Caption and the skin's palettes (Skin.SvgPalettes, SkinSvgPalettes,
// SvgPalette), built on Windows Forms. Appearance and skin name are kept, not drawn; the caption is
// the text the check editor shows.
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class XtraForm
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}
}

namespace DevExpress.Utils
{
	public partial class AppearanceOptions
	{
		public bool UseFont { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemCheckEdit
	{
		string caption;

		public string Caption
		{
			get { return caption; }
			set { caption = value; OnPropertiesChanged(); }
		}
	}
}

namespace DevExpress.LookAndFeel
{
	public partial class UserLookAndFeel
	{
		public string SkinName { get; set; }
	}
}

namespace DevExpress.Skins
{
	public partial class Skin
	{
		public SkinSvgPalettes SvgPalettes { get; } = new SkinSvgPalettes();
	}

	public partial class SkinSvgPalettes
	{
		public SvgPalette DefaultPalette { get; } = new SvgPalette();
	}

	/// <summary>
	/// Colours by name, as the skin's named colours: a system colour name gives that colour, any
	/// other name Color.Empty.
	/// </summary>
	public partial class SvgPalette : SkinColors
	{
	}
}
