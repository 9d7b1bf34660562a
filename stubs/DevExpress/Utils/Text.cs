// Stand-in for the DevExpress WinForms suite: Utils.Text.StringInfo and Utils.Text.Internal.StringBlock,
// the laid-out text of a label as its view info holds it. Nothing in the library reads a member of
// StringInfo by name; a block gives its text.
namespace DevExpress.Utils.Text
{
	/// <summary>
	/// The laid-out text of a control.
	/// </summary>
	public partial class StringInfo
	{
	}
}

namespace DevExpress.Utils.Text.Internal
{
	/// <summary>
	/// One run of laid-out text.
	/// </summary>
	public partial class StringBlock
	{
		public string Text { get; set; }
	}
}
