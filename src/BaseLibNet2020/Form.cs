using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class Form
	{
		/// <summary>
		/// A new check editor.
		/// </summary>
		internal static CheckEdit UncheckDisk()
		{
			return new CheckEdit();
		}
	}
}
