using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class QueueQueue
	{
		/// <summary>
		/// The control's name.
		/// </summary>
		internal static void BuildQueue(Control activeManager, string nameHeader)
		{
			activeManager.Name = nameHeader;
		}
		/// <summary>
		/// The form's name.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, string nameHeader)
		{
			activeManager.Name = nameHeader;
		}
		/// <summary>
		/// The user control's name.
		/// </summary>
		internal static void UncheckDisk(UserControl activeManager, string nameHeader)
		{
			activeManager.Name = nameHeader;
		}
	}
}
