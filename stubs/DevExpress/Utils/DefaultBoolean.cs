// Stand-in for the DevExpress WinForms suite: Utils.DefaultBoolean.
namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
}
