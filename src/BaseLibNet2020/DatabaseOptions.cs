using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class DatabaseOptions
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly GroupControl activeManager;
	}
}
