// Stand-in for the DevExpress WinForms suite: XtraEditors.Repository.RepositoryItem, the settings
// object of an editor; only the namespace and the class so far.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItem : Component
	{
	}
}
