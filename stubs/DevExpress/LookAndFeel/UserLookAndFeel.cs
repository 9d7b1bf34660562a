// Stand-in for the DevExpress WinForms suite: LookAndFeel.UserLookAndFeel.
namespace DevExpress.LookAndFeel
{
	/// <summary>
	/// Look and feel of the controls; Default is the one the application uses.
	/// </summary>
	public partial class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
	}
}
