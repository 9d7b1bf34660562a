// Stand-in for the DevExpress WinForms suite: LookAndFeel.UserLookAndFeel and LookAndFeelStyle.
namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	/// <summary>
	/// Look and feel of the controls; Default is the one the application uses.
	/// </summary>
	public partial class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
		public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
		public bool UseDefaultLookAndFeel { get; set; } = true;
	}
}
